/*
 * Holds one scanned barcode: the full scan and its leading prefix, the parsed item ID, NDC and
 * lot, the request it belongs to, the scan time, two counts and a status string. Status starts as
 * ReceivedStatusNormal, and each of the four static properties returns a fixed status literal.
 */
using MessagePack;
using System;

namespace CalriTra.Models
{
    public class DSCSAScanData
    {
        public string ItemIdPrefix { get; set; } // the start of the truncated barcode (eg 01010201342234110000022927280621)
        public string ItemId { get; set; }
        public Guid RequestIdentifier { get; set; }
        public string Scan { get; set; } // The full barcode as entered/scanned (eg, given 01010201342234110000022927280621, capture all of it)
        public string NDC { get; set; }
        public string LotNumber { get; set; }
        public DateTime ScanDate { get; set; }

        public static string ReceivedStatusNormal => "Normal";
        public static string MissingFromEPCIS => "MissingFromEPCIS";
        public static string FoundInEPCISButMissingFromShipment => "FoundInEPCISButMissingFromShipment";
        public static string InitialLookup => "InitialLookup";

        public int DSCSACount { get; set; }
        public int ReceivedCount { get; set; }

        public string Status { get; set; } = ReceivedStatusNormal;
    }
}
