/*
 * One page of items with its paging totals, serialized by MessagePack under string keys;
 * TotalPages and HasMorePages are computed and not serialized.
 */
using System;
using System.Collections.Generic;
using MessagePack;

namespace CalriTra.Models;

[MessagePackObject]
public class PagedResult<T>
{
    [Key("Items")]
    public List<T> Items { get; set; }
    
    [Key("TotalCount")]
    public int TotalCount { get; set; }
    
    [Key("PageSize")]
    public int PageSize { get; set; }
    
    [Key("PageNumber")]
    public int PageNumber { get; set; }
    
    [IgnoreMember]
    public int TotalPages => (int)Math.Ceiling((double)TotalCount / PageSize);
    
    [IgnoreMember]
    public bool HasMorePages => PageNumber < TotalPages;
}
