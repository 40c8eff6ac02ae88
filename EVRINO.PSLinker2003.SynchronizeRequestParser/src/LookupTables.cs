/*
 * Holds three process-wide static hashtables, each null until assigned.
 */
using System.Collections;
using System;

internal class LookupTables
{
    internal static Hashtable Lookup;
    internal static Hashtable Index;
    internal static Hashtable Registry;
}
