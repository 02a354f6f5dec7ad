/*
 * Holds eleven security settings in private fields with get and set properties. It compares two
 * instances field by field and formats them as a parenthesised list; nothing here calls native
 * code.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("SecurityParams")]
    public sealed partial class SecurityParameters
    {
        private SecurityActions m_actions;

        private SecurityAlgorithm m_algorithm;

        private string m_comment;

        private string m_issuer;

        /// <summary>
        /// Stored unsigned but exposed through KeyLength as int; see the casts there.
        /// </summary>
        private uint m_keyLength;

        private string m_password;

        private string m_providerName;

        private uint m_providerType;

        private string m_serialNumber;

        private string m_subject;

        private string m_timeServer;

        /// <summary>
        /// Each argument is stored as given, with no validation or copying; null strings stay null.
        /// </summary>
        public SecurityParameters(string password, string providerName, string subject, string issuer, string serialNumber, string comment, string timeServer, SecurityActions actions, SecurityAlgorithm algorithm, uint keyLength, uint providerType)
        {
            this.m_password = password;
            this.m_providerName = providerName;
            this.m_subject = subject;
            this.m_issuer = issuer;
            this.m_serialNumber = serialNumber;
            this.m_comment = comment;
            this.m_timeServer = timeServer;
            this.m_actions = actions;
            this.m_algorithm = algorithm;
            this.m_keyLength = keyLength;
            this.m_providerType = providerType;
        }

        /// <summary>
        /// The true argument makes any call to this constructor a compile error; otherwise it would
        /// set the algorithm to RC4 and the key length to 40.
        /// </summary>
        [Obsolete("Use other overloads.", true)]
        public SecurityParameters()
        {
            this.m_algorithm = SecurityAlgorithm.RC4;
            this.m_keyLength = 40;
        }

        public sealed override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            // If obj is not a SecurityParameters, as yields null, and == then returns false
            // because this is never null.
            SecurityParameters a = obj as SecurityParameters;
            return (this == a);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(SecurityParameters a, SecurityParameters b)
        {
            bool flag;
            // Two nulls are equal and one null is unequal; fields are compared only after both
            // checks, so no member is read through a null reference.
            if ((object) a == null)
            {
                return ((object) b == null);
            }
            if ((object) b == null)
            {
                return false;
            }
            // Strings use string ==, which compares contents ordinally, and a null string equals
            // only another null; for example, two instances that differ only in Comment "a" versus
            // "A" are unequal.
            if ((a.m_password == b.m_password) && (a.m_providerName == b.m_providerName) && (a.m_subject == b.m_subject) && (a.m_issuer == b.m_issuer) && (a.m_serialNumber == b.m_serialNumber) && (a.m_comment == b.m_comment) && (a.m_timeServer == b.m_timeServer) && (a.m_actions == b.m_actions) && (a.m_algorithm == b.m_algorithm) && (a.m_keyLength == b.m_keyLength) && (a.m_providerType == b.m_providerType))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(SecurityParameters a, SecurityParameters b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Fields appear in constructor parameter order; a null provider makes string.Format use
        /// the current culture, and null strings print as empty.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return string.Format(provider, "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10})", new object[] { this.m_password, this.m_providerName, this.m_subject, this.m_issuer, this.m_serialNumber, this.m_comment, this.m_timeServer, this.m_actions, this.m_algorithm, this.m_keyLength, this.m_providerType });
        }

        public sealed override string ToString()
        {
            return this.ToString(null);
        }

        public SecurityActions Action
        {
            get
            {
                return this.m_actions;
            }
            set
            {
                this.m_actions = value;
            }
        }

        public SecurityAlgorithm Algorithm
        {
            get
            {
                return this.m_algorithm;
            }
            set
            {
                this.m_algorithm = value;
            }
        }

        public string Comment
        {
            get
            {
                return this.m_comment;
            }
            set
            {
                this.m_comment = value;
            }
        }

        public string Issuer
        {
            get
            {
                return this.m_issuer;
            }
            set
            {
                this.m_issuer = value;
            }
        }

        public int KeyLength
        {
            get
            {
                // In the default unchecked context, the int and uint casts keep the bits, so
                // setting -1 stores 4294967295 and reading gives -1 again; a stored value above
                // int.MaxValue reads back negative.
                return (int) this.m_keyLength;
            }
            set
            {
                this.m_keyLength = (uint) value;
            }
        }

        public string Password
        {
            get
            {
                return this.m_password;
            }
            set
            {
                this.m_password = value;
            }
        }

        public string ProviderName
        {
            get
            {
                return this.m_providerName;
            }
            set
            {
                this.m_providerName = value;
            }
        }

        public int ProviderType
        {
            get
            {
                // Same int and uint round trip as KeyLength.
                return (int) this.m_providerType;
            }
            set
            {
                this.m_providerType = (uint) value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this.m_serialNumber;
            }
            set
            {
                this.m_serialNumber = value;
            }
        }

        public string Subject
        {
            get
            {
                return this.m_subject;
            }
            set
            {
                this.m_subject = value;
            }
        }

        public string TimeServer
        {
            get
            {
                return this.m_timeServer;
            }
            set
            {
                this.m_timeServer = value;
            }
        }
    }
}
