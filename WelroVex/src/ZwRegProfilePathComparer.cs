/*
 * Lets XMLPath keys be used in hashed collections by comparing them with IsEqualTo and hashing
 * their string form.
 */
using System;
using System.Collections.Generic;
using ZalraTia;

namespace WelroVex
{
    public class ZwRegProfilePathComparer : IEqualityComparer<XMLPath>
    {
        #region IEqualityComparer<XMLPath> 成员

        public bool Equals(XMLPath key1, XMLPath key2)
        {
            if (null == key1)
            {
                return null == key2;
            }
            else if (null == key2)
            {
                return false;
            }

            return key1.IsEqualTo(key2);
        }

        public int GetHashCode(XMLPath key)
        {
            // Equals treats two nulls as equal, but a null key cannot be hashed and throws here.
            if (null == key)
            {
                throw new Exception("null DeviceKey object");
            }

            // Paths that IsEqualTo treats as equal must also produce the same ToString, or equal
            // keys could land in different buckets.
            return key.ToString().GetHashCode();
        }

        #endregion
    }
}
