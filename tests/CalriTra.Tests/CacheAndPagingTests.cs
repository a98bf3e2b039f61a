/*
 * Checks that cache key enum values become their names both through GetCacheKey and through
 * System.Text.Json. It also checks that a page of results derives its page counts and survives a
 * MessagePack round trip.
 */
using System.Text.Json;
using CalriTra.Models;
using MessagePack;

namespace CalriTra.Tests
{
    /// <summary>
    /// Jobs 17 and 18: memory cache keys and paged results.
    /// </summary>
    public class CacheAndPagingTests
    {
        [Fact]
        public void CacheKeysAreNamesInCodeAndJson()
        {
            Assert.Equal("GCPList", new MemoryCacheKey().GetCacheKey(MemoryCacheKeys.GCPList));
            Assert.Equal("[\"CustomerList\",\"ItemSearchList\"]",
                JsonSerializer.Serialize(new[] { MemoryCacheKeys.CustomerList, MemoryCacheKeys.ItemSearchList }));
            // Enum values are written and read as name strings, not numbers.
            Assert.Equal(MemoryCacheKeys.WebLoginList, JsonSerializer.Deserialize<MemoryCacheKeys>("\"WebLoginList\""));
        }

        [Fact]
        public void UndefinedCacheKeyThrows()
        {
            // A value with no defined member throws rather than falling back to the number's text.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MemoryCacheKey().GetCacheKey((MemoryCacheKeys)99));
        }

        [Fact]
        public void PagedResultCountsPagesAndRoundTripsByStringKeys()
        {
            var page = new PagedResult<string> { Items = new List<string> { "a", "b" }, TotalCount = 25, PageSize = 10, PageNumber = 2 };
            // 25 items at 10 per page round up to 3 pages, so page 2 has more. Below, 20 items
            // give exactly 2 pages, and page 2 is the last.
            Assert.Equal(3, page.TotalPages);
            Assert.True(page.HasMorePages);

            var bytes = MessagePackSerializer.Serialize(page);
            // The serialized map is keyed by property name, and the derived TotalPages and
            // HasMorePages are not in it.
            Assert.Equal("{\"Items\":[\"a\",\"b\"],\"TotalCount\":25,\"PageSize\":10,\"PageNumber\":2}", MessagePackSerializer.ConvertToJson(bytes));
            var copy = MessagePackSerializer.Deserialize<PagedResult<string>>(bytes);
            Assert.Equal(new[] { "a", "b" }, copy.Items);
            Assert.Equal((25, 10, 2), (copy.TotalCount, copy.PageSize, copy.PageNumber));
            Assert.False(new PagedResult<int> { TotalCount = 20, PageSize = 10, PageNumber = 2 }.HasMorePages);
        }
    }
}
