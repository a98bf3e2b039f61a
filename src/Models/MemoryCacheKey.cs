/*
 * Maps each MemoryCacheKeys value to the string used as its key in the memory cache.
 */
using System;

namespace CalriTra.Models
{
    public class MemoryCacheKey
    {
        public string GetCacheKey(MemoryCacheKeys cacheKey)
        {
            string key;
            // Each string returned equals the enum member's name. Any value without a case here,
            // including an integer cast to the enum, throws ArgumentOutOfRangeException, so a new
            // enum member needs its own case before it is used.
            switch (cacheKey)
            {
                case MemoryCacheKeys.CustomerList:
                    key = "CustomerList";
                    break;

                case MemoryCacheKeys.BadDispositionList:
                    key = "BadDispositionList";
                    break;

                case MemoryCacheKeys.WebLoginList:
                    key = "WebLoginList";
                    break;

                case MemoryCacheKeys.ItemSearchWithDetailList:
                    key = "ItemSearchWithDetailList";
                    break;
                
                case MemoryCacheKeys.ItemSearchList:
                    key = "ItemSearchList";
                    break;
                
                case MemoryCacheKeys.GCPList:
                    key = "GCPList";
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(cacheKey), $"Not expected cache key: {cacheKey}");
            }

            return key;
        }
    }
}
