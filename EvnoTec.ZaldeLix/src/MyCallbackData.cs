/*
 * Bundles an MTextFragmentCallback delegate with a caller-supplied object so that both can travel
 * together.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

#pragma warning disable 1591

internal class MyCallbackData
{
    public MTextFragmentCallback dlgt;
    public Object userData;
}

#pragma warning restore 1591
