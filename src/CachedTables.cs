/*
 * Three static Hashtable slots shared process-wide by any code that fills them.
 */
using System.Collections;

internal class CachedTables
{
    internal static Hashtable PrimaryTable;
    internal static Hashtable SecondaryTable;
    internal static Hashtable ImageFormatTable;
}
