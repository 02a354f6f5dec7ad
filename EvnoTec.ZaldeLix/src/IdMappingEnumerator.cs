/*
 * Wraps a native ZcDbIdMappingIter as an RXObject; GetImpObj reinterprets the inherited
 * UnmanagedObject pointer as that iterator type for native calls.
 */
using System.Collections.Generic;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;

#pragma warning disable 1591

[Wrapper("AcDbIdMappingIter")]
internal sealed class IdMappingEnumerator: RXObject, IEnumerator
{
    private bool m_bBeforeFirst;

    unsafe internal ZcDbIdMappingIter* GetImpObj()
    {
        return (ZcDbIdMappingIter*) UnmanagedObject.ToPointer();
    }
}

#pragma warning restore 1591
