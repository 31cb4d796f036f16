/*
 * Holds one page of items along with the total count and the page count. Page numbers start at 1.
 * The first CreateAsync counts and slices the query itself. The second expects an already-sliced
 * query and a total supplied by the caller. The third wraps an in-memory collection synchronously.
 */
using Microsoft.EntityFrameworkCore;

namespace LANBERO.Shared.Models
{
    public class PaginatedList<T>
    {
        public IReadOnlyCollection<T> Items { get; }
        public int PageNumber { get; }
        public int TotalPages { get; set; }
        public int TotalCount { get; set; }
        public PaginatedList(IReadOnlyCollection<T> items, int count, int pageNumber, int pageSize)
        {
            PageNumber = pageNumber;
            // For example, 45 items at a page size of 20 gives ceil(2.25) = 3 pages, and 0 items
            // gives 0 pages.
            TotalPages = (int)Math.Ceiling(count / (double)pageSize);
            TotalCount = count;
            Items = items;
        }

        public bool HasPreviousPage => PageNumber > 1;

        /// <summary>
        /// With 3 pages, page 3 reports no next page.
        /// </summary>
        public bool HasNextPage => PageNumber < TotalPages;

        public static async Task<PaginatedList<T>> CreateAsync(IQueryable<T> source, int pageNumber, int pageSize, Action<T>? postFetch = null)
        {
            var count = await source.CountAsync();
            // Page 3 with a size of 20 skips 40 items and takes the 20 after them, which is items
            // 41 to 45 of 45.
            var items = await source.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToListAsync();

            if (postFetch != null)
            {
                // postFetch runs on each item after it is loaded, and the same item objects are
                // kept.
                items = items.Select(x =>
                {
                    postFetch(x);
                    return x;
                }).ToList();
            }

            return new PaginatedList<T>(items, count, pageNumber, pageSize);
        }

        public static async Task<PaginatedList<T>> CreateAsync(IQueryable<T> source, int total, int pageNumber, int pageSize, Action<T>? postFetch = null)
        {
            // The whole query is loaded, so the caller must already have applied paging.
            var items = await source.ToListAsync();
            if (postFetch != null)
            {
                items = items.Select(x =>
                {
                    postFetch(x);
                    return x;
                }).ToList();
            }
            return new PaginatedList<T>(items, total, pageNumber, pageSize);
        }

        public static PaginatedList<T> CreateAsync(IReadOnlyCollection<T> items, int total, int pageNumber, int pageSize)
        {
            return new PaginatedList<T>(items, total, pageNumber, pageSize);
        }
    }
}
