/*
 * Checks PaginatedList against an EF Core in-memory database, with each test seeding its own
 * store. CreateAsync can page an IQueryable itself from a page number and size. It can also wrap
 * items that were already cut, given the total count. The tests check the items, the counts and
 * the neighbour flags in each case.
 */
using LANBERO.Shared.DTOs;
using LANBERO.Shared.Models;
using Microsoft.EntityFrameworkCore;

namespace LANBERO.Shared.Tests;

public class PaginatedListTests
{
    public class Tenant
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
    }

    private class TenantContext(DbContextOptions options) : DbContext(options)
    {
        public DbSet<Tenant> Tenants => Set<Tenant>();
    }

    private static async Task<TenantContext> SeedAsync(int count)
    {
        // The random database name gives each call its own store, so tests never share or collide
        // on rows.
        var context = new TenantContext(new DbContextOptionsBuilder().UseInMemoryDatabase(Guid.NewGuid().ToString()).Options);
        context.Tenants.AddRange(Enumerable.Range(1, count).Select(i => new Tenant { Id = i, Name = $"Tenant {i}" }));
        await context.SaveChangesAsync();
        return context;
    }

    [Fact]
    public async Task PagesAQuery()
    {
        using var context = await SeedAsync(45);
        // Only Page is set, so PageSize keeps its default, which the first page's 20 items show to
        // be 20. Page 3 of 45 rows at 20 per page holds Ids 41 to 45.
        var search = new SearchQueryStringParams { Page = 3 };
        var query = context.Tenants.OrderBy(t => t.Id);

        // The optional action runs on each item of the page, here appending "!" to every Name.
        var last = await PaginatedList<Tenant>.CreateAsync(query, search.Page, search.PageSize, t => t.Name += "!");
        var first = await PaginatedList<Tenant>.CreateAsync(query, 1, search.PageSize);

        Assert.Equal(Enumerable.Range(41, 5), last.Items.Select(t => t.Id));
        Assert.Equal("Tenant 41!", last.Items.First().Name);
        // TotalPages is 45 / 20 rounded up, which is 3. Page 3 is the last page, so HasNextPage is
        // false.
        Assert.Equal((45, 3, true, false), (last.TotalCount, last.TotalPages, last.HasPreviousPage, last.HasNextPage));
        Assert.Equal((20, false, true), (first.Items.Count, first.HasPreviousPage, first.HasNextPage));
    }

    [Fact]
    public async Task WrapsAPageAlreadyCut()
    {
        using var context = await SeedAsync(30);

        // The query is already skipped and taken, so CreateAsync is given the total of 30, page 2
        // and size 10. This gives 3 pages, with neighbours on both sides.
        var cut = await PaginatedList<Tenant>.CreateAsync(context.Tenants.OrderBy(t => t.Id).Skip(10).Take(10), 30, 2, 10);
        // The synchronous overload wraps a list that was already fetched and keeps the very same
        // list instance.
        var fetched = PaginatedList<Tenant>.CreateAsync(cut.Items, 30, 2, 10);
        // No rows and a total of 0 give zero pages, and neither a previous nor a next page, even
        // at page 1.
        var empty = PaginatedList<Tenant>.CreateAsync([], 0, 1, 10);

        Assert.Equal(Enumerable.Range(11, 10), cut.Items.Select(t => t.Id));
        Assert.Equal((30, 3, true, true), (cut.TotalCount, cut.TotalPages, cut.HasPreviousPage, cut.HasNextPage));
        Assert.Same(cut.Items, fetched.Items);
        Assert.Equal((3, true), (fetched.TotalPages, fetched.HasNextPage));
        Assert.Equal((0, false, false), (empty.TotalPages, empty.HasPreviousPage, empty.HasNextPage));
    }
}
