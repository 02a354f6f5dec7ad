// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct adp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct adq { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct aee { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct aei { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct aen { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct bo { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct bp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct br { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct bs { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct dp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct dq { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct dr { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct dw { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct dy { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct el { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ew { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fx { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct fz { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ht { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ia { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ip { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct it { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct iw { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ix { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct iz { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ja { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct jj { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct jm { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct jp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct jr { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct js { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct kb { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct kc { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct kh { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct kk { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct km { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct lg { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ma { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct mk { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ml { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ms { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct my { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct no { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct nr { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ns { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct nx { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ny { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ou { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct oz { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct pa { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct pd { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct pe { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct pj { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct pm { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct pu { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct qb { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct qc { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct qe { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct qf { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ql { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct qv { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct qy { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct rd { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct resbuf
{
    public global::resbuf* next;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct rf { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ri { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct rq { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct rx { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct sg { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct si { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct sj { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct sm { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct sn { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct sr { }
