internal sealed partial class af
{
    /// <summary>
    /// Each nested class below has the same shape: one internal static readonly string field named
    /// s, reached from elsewhere in the assembly as af.&lt;class&gt;.s, for example af.ldr.s. Being
    /// sealed, none of these classes can be derived from. Being nested in af, each is a separate
    /// type with its own copy of s.
    /// </summary>
    internal sealed class ldr
    {
        /// <summary>
        /// Static, so there is one value for the whole ldr type, shared by every reader. Readonly,
        /// so ordinary code can set it only in a field initializer or a static constructor of ldr
        /// itself.
        /// </summary>
        internal static readonly string s;
    }

    internal sealed class ofm
    {
        internal static readonly string s;
    }

    internal sealed class nfm
    {
        internal static readonly string s;
    }

    internal sealed class ihz
    {
        internal static readonly string s;
    }

    internal sealed class mgh
    {
        internal static readonly string s;
    }

    internal sealed class jhl
    {
        internal static readonly string s;
    }

    internal sealed class mbn
    {
        internal static readonly string s;
    }

    internal sealed class lcn
    {
        internal static readonly string s;
    }

    internal sealed class nvg
    {
        internal static readonly string s;
    }

    internal sealed class ila
    {
        internal static readonly string s;
    }

    internal sealed class qkl
    {
        internal static readonly string s;
    }

    internal sealed class jxj
    {
        internal static readonly string s;
    }

    internal sealed class lxz
    {
        internal static readonly string s;
    }

    internal sealed class faz
    {
        internal static readonly string s;
    }

    internal sealed class psx
    {
        internal static readonly string s;
    }

    internal sealed class kvo
    {
        internal static readonly string s;
    }

    internal sealed class opa
    {
        internal static readonly string s;
    }

    internal sealed class hjo
    {
        internal static readonly string s;
    }

    internal sealed class joa
    {
        internal static readonly string s;
    }

    internal sealed class jas
    {
        internal static readonly string s;
    }

    internal sealed class ggl
    {
        internal static readonly string s;
    }

    internal sealed class hca
    {
        internal static readonly string s;
    }

    internal sealed class pny
    {
        internal static readonly string s;
    }

    internal sealed class kfd
    {
        internal static readonly string s;
    }

    internal sealed class fxp
    {
        internal static readonly string s;
    }

    internal sealed class cyk
    {
        internal static readonly string s;
    }

    internal sealed class lkv
    {
        internal static readonly string s;
    }

    internal sealed class kvv
    {
        internal static readonly string s;
    }

    internal sealed class mdj
    {
        internal static readonly string s;
    }

    internal sealed class isp
    {
        internal static readonly string s;
    }

    internal sealed class flr
    {
        internal static readonly string s;
    }

    internal sealed class jar
    {
        internal static readonly string s;
    }

    internal sealed class oqv
    {
        internal static readonly string s;
    }

    internal sealed class nrk
    {
        internal static readonly string s;
    }

    internal sealed class lsn
    {
        internal static readonly string s;
    }

    internal sealed class gpw
    {
        internal static readonly string s;
    }

    internal sealed class pii
    {
        internal static readonly string s;
    }

    internal sealed class kbk
    {
        internal static readonly string s;
    }

    internal sealed class emk
    {
        internal static readonly string s;
    }

    internal sealed class cyn
    {
        internal static readonly string s;
    }

    internal sealed class imp
    {
        internal static readonly string s;
    }

    internal sealed class qoc
    {
        internal static readonly string s;
    }

    internal sealed class fjc
    {
        internal static readonly string s;
    }

    internal sealed class lna
    {
        internal static readonly string s;
    }

    internal sealed class egj
    {
        internal static readonly string s;
    }

    internal sealed class mag
    {
        internal static readonly string s;
    }

    internal sealed class ins
    {
        internal static readonly string s;
    }

    internal sealed class jfo
    {
        internal static readonly string s;
    }

    internal sealed class iuk
    {
        internal static readonly string s;
    }

    internal sealed class qqx
    {
        internal static readonly string s;
    }

    internal sealed class ptl
    {
        internal static readonly string s;
    }

    internal sealed class cze
    {
        internal static readonly string s;
    }

    internal sealed class oel
    {
        internal static readonly string s;
    }

    internal sealed class fqv
    {
        internal static readonly string s;
    }

    internal sealed class iov
    {
        internal static readonly string s;
    }

    internal sealed class osp
    {
        internal static readonly string s;
    }

    internal sealed class ega
    {
        internal static readonly string s;
    }

    internal sealed class isr
    {
        internal static readonly string s;
    }

    internal sealed class gvh
    {
        internal static readonly string s;
    }

    internal sealed class ifq
    {
        internal static readonly string s;
    }

    internal sealed class lur
    {
        internal static readonly string s;
    }

    internal sealed class kch
    {
        internal static readonly string s;
    }

    internal sealed class cxn
    {
        internal static readonly string s;
    }

    internal sealed class fff
    {
        internal static readonly string s;
    }

    internal sealed class odv
    {
        internal static readonly string s;
    }

    internal sealed class fyc
    {
        internal static readonly string s;
    }

    internal sealed class ncn
    {
        internal static readonly string s;
    }

    internal sealed class krw
    {
        internal static readonly string s;
    }

    internal sealed class pbh
    {
        internal static readonly string s;
    }

    internal sealed class mvi
    {
        internal static readonly string s;
    }

    internal sealed class lnr
    {
        internal static readonly string s;
    }

    internal sealed class qbu
    {
        internal static readonly string s;
    }

    internal sealed class mon
    {
        internal static readonly string s;
    }

    internal sealed class jhg
    {
        internal static readonly string s;
    }

    internal sealed class gne
    {
        internal static readonly string s;
    }

    internal sealed class dac
    {
        internal static readonly string s;
    }

    internal sealed class hfz
    {
        internal static readonly string s;
    }

    internal sealed class kgh
    {
        internal static readonly string s;
    }

    internal sealed class gvv
    {
        internal static readonly string s;
    }

    internal sealed class pwf
    {
        internal static readonly string s;
    }

    internal sealed class euh
    {
        internal static readonly string s;
    }

    internal sealed class fou
    {
        internal static readonly string s;
    }

    internal sealed class ogz
    {
        internal static readonly string s;
    }

    internal sealed class khy
    {
        internal static readonly string s;
    }

    internal sealed class qde
    {
        internal static readonly string s;
    }

    internal sealed class fvr
    {
        internal static readonly string s;
    }

    internal sealed class igs
    {
        internal static readonly string s;
    }

    internal sealed class cpc
    {
        internal static readonly string s;
    }

    internal sealed class mba
    {
        internal static readonly string s;
    }

    internal sealed class mvz
    {
        internal static readonly string s;
    }

    internal sealed class giw
    {
        internal static readonly string s;
    }

    internal sealed class dqg
    {
        internal static readonly string s;
    }

    internal sealed class fee
    {
        internal static readonly string s;
    }

    internal sealed class jny
    {
        internal static readonly string s;
    }

    internal sealed class mom
    {
        internal static readonly string s;
    }

    internal sealed class jwo
    {
        internal static readonly string s;
    }

    internal sealed class qiu
    {
        internal static readonly string s;
    }

    internal sealed class jqh
    {
        internal static readonly string s;
    }

    internal sealed class gqw
    {
        internal static readonly string s;
    }

    internal sealed class qfn
    {
        internal static readonly string s;
    }

    internal sealed class ksb
    {
        internal static readonly string s;
    }

    internal sealed class nxc
    {
        internal static readonly string s;
    }

    internal sealed class dxi
    {
        internal static readonly string s;
    }

    internal sealed class keo
    {
        internal static readonly string s;
    }

    internal sealed class nbl
    {
        internal static readonly string s;
    }

    internal sealed class fhs
    {
        internal static readonly string s;
    }

    internal sealed class gqe
    {
        internal static readonly string s;
    }

    internal sealed class coe
    {
        internal static readonly string s;
    }

    internal sealed class liy
    {
        internal static readonly string s;
    }

    internal sealed class kpr
    {
        internal static readonly string s;
    }

    internal sealed class mky
    {
        internal static readonly string s;
    }

    internal sealed class jkr
    {
        internal static readonly string s;
    }

    internal sealed class liw
    {
        internal static readonly string s;
    }

    internal sealed class qqy
    {
        internal static readonly string s;
    }

    internal sealed class mwg
    {
        internal static readonly string s;
    }

    internal sealed class mje
    {
        internal static readonly string s;
    }

    internal sealed class mdm
    {
        internal static readonly string s;
    }

    internal sealed class fnv
    {
        internal static readonly string s;
    }

    internal sealed class ioj
    {
        internal static readonly string s;
    }

    internal sealed class jca
    {
        internal static readonly string s;
    }

    internal sealed class jla
    {
        internal static readonly string s;
    }

    internal sealed class cll
    {
        internal static readonly string s;
    }

    internal sealed class npf
    {
        internal static readonly string s;
    }

    internal sealed class gel
    {
        internal static readonly string s;
    }

    internal sealed class etu
    {
        internal static readonly string s;
    }

    internal sealed class eax
    {
        internal static readonly string s;
    }

    internal sealed class oas
    {
        internal static readonly string s;
    }

    internal sealed class lvn
    {
        internal static readonly string s;
    }

    internal sealed class hqn
    {
        internal static readonly string s;
    }

    internal sealed class poe
    {
        internal static readonly string s;
    }

    internal sealed class exn
    {
        internal static readonly string s;
    }

    internal sealed class kpi
    {
        internal static readonly string s;
    }

    internal sealed class jxe
    {
        internal static readonly string s;
    }

    internal sealed class pqd
    {
        internal static readonly string s;
    }

    internal sealed class fbd
    {
        internal static readonly string s;
    }

    internal sealed class ltc
    {
        internal static readonly string s;
    }

    internal sealed class ejl
    {
        internal static readonly string s;
    }

    internal sealed class iht
    {
        internal static readonly string s;
    }

    internal sealed class hfx
    {
        internal static readonly string s;
    }

    internal sealed class gdh
    {
        internal static readonly string s;
    }

    internal sealed class nbi
    {
        internal static readonly string s;
    }

    internal sealed class mpb
    {
        internal static readonly string s;
    }

    internal sealed class njr
    {
        internal static readonly string s;
    }

    internal sealed class lmo
    {
        internal static readonly string s;
    }

    internal sealed class lcz
    {
        internal static readonly string s;
    }

    internal sealed class iae
    {
        internal static readonly string s;
    }

    internal sealed class jvy
    {
        internal static readonly string s;
    }

    internal sealed class jhy
    {
        internal static readonly string s;
    }

    internal sealed class hqd
    {
        internal static readonly string s;
    }

    internal sealed class lif
    {
        internal static readonly string s;
    }

    internal sealed class ezw
    {
        internal static readonly string s;
    }

    internal sealed class oxg
    {
        internal static readonly string s;
    }

    internal sealed class lux
    {
        internal static readonly string s;
    }

    internal sealed class nyk
    {
        internal static readonly string s;
    }

    internal sealed class gpv
    {
        internal static readonly string s;
    }

    internal sealed class drq
    {
        internal static readonly string s;
    }

    internal sealed class mej
    {
        internal static readonly string s;
    }

    internal sealed class ily
    {
        internal static readonly string s;
    }

    internal sealed class ldf
    {
        internal static readonly string s;
    }

    internal sealed class osg
    {
        internal static readonly string s;
    }

    internal sealed class ohb
    {
        internal static readonly string s;
    }

    internal sealed class kgx
    {
        internal static readonly string s;
    }

    internal sealed class nnu
    {
        internal static readonly string s;
    }

    internal sealed class exm
    {
        internal static readonly string s;
    }

    internal sealed class lbr
    {
        internal static readonly string s;
    }

    internal sealed class iju
    {
        internal static readonly string s;
    }

    internal sealed class idx
    {
        internal static readonly string s;
    }

    internal sealed class ixl
    {
        internal static readonly string s;
    }

    internal sealed class dmp
    {
        internal static readonly string s;
    }

    internal sealed class nli
    {
        internal static readonly string s;
    }

    internal sealed class lcu
    {
        internal static readonly string s;
    }

    internal sealed class mkx
    {
        internal static readonly string s;
    }

    internal sealed class ohf
    {
        internal static readonly string s;
    }

    internal sealed class lyg
    {
        internal static readonly string s;
    }

    internal sealed class ctp
    {
        internal static readonly string s;
    }

    internal sealed class myz
    {
        internal static readonly string s;
    }

    internal sealed class erg
    {
        internal static readonly string s;
    }

    internal sealed class ihv
    {
        internal static readonly string s;
    }

    internal sealed class pvn
    {
        internal static readonly string s;
    }

    internal sealed class ozb
    {
        internal static readonly string s;
    }

    internal sealed class fho
    {
        internal static readonly string s;
    }

    internal sealed class nlk
    {
        internal static readonly string s;
    }

    internal sealed class qfv
    {
        internal static readonly string s;
    }

    internal sealed class hmw
    {
        internal static readonly string s;
    }

    internal sealed class ddb
    {
        internal static readonly string s;
    }

    internal sealed class htz
    {
        internal static readonly string s;
    }

    internal sealed class ovw
    {
        internal static readonly string s;
    }

    internal sealed class egw
    {
        internal static readonly string s;
    }

    internal sealed class lkz
    {
        internal static readonly string s;
    }

    internal sealed class iec
    {
        internal static readonly string s;
    }

    internal sealed class gdo
    {
        internal static readonly string s;
    }

    internal sealed class jxy
    {
        internal static readonly string s;
    }

    internal sealed class mbq
    {
        internal static readonly string s;
    }

    internal sealed class hjd
    {
        internal static readonly string s;
    }

    internal sealed class htj
    {
        internal static readonly string s;
    }

    internal sealed class lid
    {
        internal static readonly string s;
    }

    internal sealed class iis
    {
        internal static readonly string s;
    }

    internal sealed class qeb
    {
        internal static readonly string s;
    }

    internal sealed class nje
    {
        internal static readonly string s;
    }

    internal sealed class jup
    {
        internal static readonly string s;
    }

    internal sealed class mff
    {
        internal static readonly string s;
    }

    internal sealed class gga
    {
        internal static readonly string s;
    }

    internal sealed class hem
    {
        internal static readonly string s;
    }

    internal sealed class lre
    {
        internal static readonly string s;
    }

    internal sealed class dmj
    {
        internal static readonly string s;
    }

    internal sealed class krq
    {
        internal static readonly string s;
    }

    internal sealed class mpg
    {
        internal static readonly string s;
    }

    internal sealed class ndv
    {
        internal static readonly string s;
    }

    internal sealed class dtm
    {
        internal static readonly string s;
    }

    internal sealed class fxn
    {
        internal static readonly string s;
    }

    internal sealed class fgm
    {
        internal static readonly string s;
    }

    internal sealed class inw
    {
        internal static readonly string s;
    }

    internal sealed class gcs
    {
        internal static readonly string s;
    }

    internal sealed class dna
    {
        internal static readonly string s;
    }

    internal sealed class oik
    {
        internal static readonly string s;
    }

    internal sealed class cyy
    {
        internal static readonly string s;
    }

    internal sealed class ffj
    {
        internal static readonly string s;
    }

    internal sealed class kij
    {
        internal static readonly string s;
    }

    internal sealed class clw
    {
        internal static readonly string s;
    }

    internal sealed class hzr
    {
        internal static readonly string s;
    }

    internal sealed class ols
    {
        internal static readonly string s;
    }

    internal sealed class qpp
    {
        internal static readonly string s;
    }

    internal sealed class pgr
    {
        internal static readonly string s;
    }

    internal sealed class ntv
    {
        internal static readonly string s;
    }

    internal sealed class mqj
    {
        internal static readonly string s;
    }

    internal sealed class nfd
    {
        internal static readonly string s;
    }

    internal sealed class iqu
    {
        internal static readonly string s;
    }

    internal sealed class ona
    {
        internal static readonly string s;
    }

    internal sealed class nnr
    {
        internal static readonly string s;
    }

    internal sealed class eii
    {
        internal static readonly string s;
    }

    internal sealed class jmv
    {
        internal static readonly string s;
    }

    internal sealed class pfn
    {
        internal static readonly string s;
    }

    internal sealed class mob
    {
        internal static readonly string s;
    }

    internal sealed class ooa
    {
        internal static readonly string s;
    }

    internal sealed class gmg
    {
        internal static readonly string s;
    }

    internal sealed class fom
    {
        internal static readonly string s;
    }

    internal sealed class har
    {
        internal static readonly string s;
    }

    internal sealed class dpi
    {
        internal static readonly string s;
    }

    internal sealed class igm
    {
        internal static readonly string s;
    }

    internal sealed class ivx
    {
        internal static readonly string s;
    }

    internal sealed class puy
    {
        internal static readonly string s;
    }

    internal sealed class kni
    {
        internal static readonly string s;
    }

    internal sealed class den
    {
        internal static readonly string s;
    }

    internal sealed class eij
    {
        internal static readonly string s;
    }

    internal sealed class fgd
    {
        internal static readonly string s;
    }

    internal sealed class ktf
    {
        internal static readonly string s;
    }

    internal sealed class hln
    {
        internal static readonly string s;
    }

    internal sealed class omw
    {
        internal static readonly string s;
    }

    internal sealed class mpe
    {
        internal static readonly string s;
    }

    internal sealed class hdy
    {
        internal static readonly string s;
    }

    internal sealed class igf
    {
        internal static readonly string s;
    }

    internal sealed class ove
    {
        internal static readonly string s;
    }

    internal sealed class jni
    {
        internal static readonly string s;
    }

    internal sealed class gfj
    {
        internal static readonly string s;
    }

    internal sealed class job
    {
        internal static readonly string s;
    }

    internal sealed class nkv
    {
        internal static readonly string s;
    }

    internal sealed class fam
    {
        internal static readonly string s;
    }

    internal sealed class guc
    {
        internal static readonly string s;
    }

    internal sealed class czb
    {
        internal static readonly string s;
    }

    internal sealed class hpt
    {
        internal static readonly string s;
    }

    internal sealed class omy
    {
        internal static readonly string s;
    }

    internal sealed class obc
    {
        internal static readonly string s;
    }

    internal sealed class ftp
    {
        internal static readonly string s;
    }

    internal sealed class hdm
    {
        internal static readonly string s;
    }

    internal sealed class mjb
    {
        internal static readonly string s;
    }

    internal sealed class pyi
    {
        internal static readonly string s;
    }

    internal sealed class nzs
    {
        internal static readonly string s;
    }

    internal sealed class ltz
    {
        internal static readonly string s;
    }

    internal sealed class jth
    {
        internal static readonly string s;
    }

    internal sealed class pra
    {
        internal static readonly string s;
    }

    internal sealed class ows
    {
        internal static readonly string s;
    }

    internal sealed class lme
    {
        internal static readonly string s;
    }

    internal sealed class ffs
    {
        internal static readonly string s;
    }

    internal sealed class qml
    {
        internal static readonly string s;
    }

    internal sealed class pce
    {
        internal static readonly string s;
    }

    internal sealed class otp
    {
        internal static readonly string s;
    }

    internal sealed class cyr
    {
        internal static readonly string s;
    }

    internal sealed class omf
    {
        internal static readonly string s;
    }

    internal sealed class pjl
    {
        internal static readonly string s;
    }

    internal sealed class edq
    {
        internal static readonly string s;
    }

    internal sealed class ist
    {
        internal static readonly string s;
    }

    internal sealed class fqn
    {
        internal static readonly string s;
    }

    internal sealed class qgt
    {
        internal static readonly string s;
    }

    internal sealed class nxr
    {
        internal static readonly string s;
    }

    internal sealed class lex
    {
        internal static readonly string s;
    }

    internal sealed class dqj
    {
        internal static readonly string s;
    }

    internal sealed class fav
    {
        internal static readonly string s;
    }

    internal sealed class csn
    {
        internal static readonly string s;
    }

    internal sealed class nqt
    {
        internal static readonly string s;
    }

    internal sealed class iqz
    {
        internal static readonly string s;
    }

    internal sealed class fmj
    {
        internal static readonly string s;
    }

    internal sealed class eqc
    {
        internal static readonly string s;
    }

    internal sealed class epq
    {
        internal static readonly string s;
    }

    internal sealed class ear
    {
        internal static readonly string s;
    }

    internal sealed class lfr
    {
        internal static readonly string s;
    }

    internal sealed class cnr
    {
        internal static readonly string s;
    }

    internal sealed class ffl
    {
        internal static readonly string s;
    }

    internal sealed class ktk
    {
        internal static readonly string s;
    }

    internal sealed class msw
    {
        internal static readonly string s;
    }

    internal sealed class nmi
    {
        internal static readonly string s;
    }

    internal sealed class ksq
    {
        internal static readonly string s;
    }

    internal sealed class hnl
    {
        internal static readonly string s;
    }

    internal sealed class fbm
    {
        internal static readonly string s;
    }

    internal sealed class ivh
    {
        internal static readonly string s;
    }

    internal sealed class lxm
    {
        internal static readonly string s;
    }

    internal sealed class eui
    {
        internal static readonly string s;
    }

    internal sealed class owk
    {
        internal static readonly string s;
    }

    internal sealed class edp
    {
        internal static readonly string s;
    }

    internal sealed class onf
    {
        internal static readonly string s;
    }

    internal sealed class eer
    {
        internal static readonly string s;
    }

    internal sealed class eiw
    {
        internal static readonly string s;
    }

    internal sealed class hyr
    {
        internal static readonly string s;
    }

    internal sealed class iep
    {
        internal static readonly string s;
    }

    internal sealed class oqn
    {
        internal static readonly string s;
    }

    internal sealed class ebk
    {
        internal static readonly string s;
    }

    internal sealed class kcb
    {
        internal static readonly string s;
    }

    internal sealed class eiq
    {
        internal static readonly string s;
    }

    internal sealed class dgu
    {
        internal static readonly string s;
    }

    internal sealed class ltf
    {
        internal static readonly string s;
    }

    internal sealed class nbs
    {
        internal static readonly string s;
    }

    internal sealed class pos
    {
        internal static readonly string s;
    }

    internal sealed class inj
    {
        internal static readonly string s;
    }

    internal sealed class fwf
    {
        internal static readonly string s;
    }

    internal sealed class pay
    {
        internal static readonly string s;
    }

    internal sealed class lxh
    {
        internal static readonly string s;
    }

    internal sealed class grr
    {
        internal static readonly string s;
    }

    internal sealed class nrs
    {
        internal static readonly string s;
    }

    internal sealed class kfx
    {
        internal static readonly string s;
    }

    internal sealed class hjq
    {
        internal static readonly string s;
    }

    internal sealed class ied
    {
        internal static readonly string s;
    }

    internal sealed class mui
    {
        internal static readonly string s;
    }

    internal sealed class gis
    {
        internal static readonly string s;
    }

    internal sealed class iiq
    {
        internal static readonly string s;
    }

    internal sealed class chi
    {
        internal static readonly string s;
    }

    internal sealed class kfh
    {
        internal static readonly string s;
    }

    internal sealed class mqp
    {
        internal static readonly string s;
    }

    internal sealed class jhf
    {
        internal static readonly string s;
    }

    internal sealed class ifz
    {
        internal static readonly string s;
    }

    internal sealed class mfg
    {
        internal static readonly string s;
    }

    internal sealed class jmu
    {
        internal static readonly string s;
    }

    internal sealed class jsp
    {
        internal static readonly string s;
    }

    internal sealed class fuv
    {
        internal static readonly string s;
    }

    internal sealed class gus
    {
        internal static readonly string s;
    }

    internal sealed class gbv
    {
        internal static readonly string s;
    }

    internal sealed class ehp
    {
        internal static readonly string s;
    }

    internal sealed class lab
    {
        internal static readonly string s;
    }

    internal sealed class iyr
    {
        internal static readonly string s;
    }

    internal sealed class frm
    {
        internal static readonly string s;
    }

    internal sealed class qpz
    {
        internal static readonly string s;
    }

    internal sealed class hsn
    {
        internal static readonly string s;
    }

    internal sealed class hsa
    {
        internal static readonly string s;
    }

    internal sealed class dcv
    {
        internal static readonly string s;
    }

    internal sealed class oly
    {
        internal static readonly string s;
    }

    internal sealed class cvv
    {
        internal static readonly string s;
    }

    internal sealed class imt
    {
        internal static readonly string s;
    }

    internal sealed class ojs
    {
        internal static readonly string s;
    }

    internal sealed class mhb
    {
        internal static readonly string s;
    }

    internal sealed class ljg
    {
        internal static readonly string s;
    }

    internal sealed class cib
    {
        internal static readonly string s;
    }

    internal sealed class jeh
    {
        internal static readonly string s;
    }

    internal sealed class pms
    {
        internal static readonly string s;
    }

    internal sealed class nxo
    {
        internal static readonly string s;
    }

    internal sealed class mdt
    {
        internal static readonly string s;
    }

    internal sealed class pct
    {
        internal static readonly string s;
    }

    internal sealed class dkr
    {
        internal static readonly string s;
    }

    internal sealed class nrp
    {
        internal static readonly string s;
    }

    internal sealed class qed
    {
        internal static readonly string s;
    }

    internal sealed class myu
    {
        internal static readonly string s;
    }

    internal sealed class cor
    {
        internal static readonly string s;
    }

    internal sealed class kao
    {
        internal static readonly string s;
    }

    internal sealed class nkc
    {
        internal static readonly string s;
    }

    internal sealed class ehc
    {
        internal static readonly string s;
    }

    internal sealed class nsv
    {
        internal static readonly string s;
    }

    internal sealed class gxe
    {
        internal static readonly string s;
    }

    internal sealed class kyy
    {
        internal static readonly string s;
    }

    internal sealed class mlx
    {
        internal static readonly string s;
    }

    internal sealed class hlv
    {
        internal static readonly string s;
    }

    internal sealed class lkr
    {
        internal static readonly string s;
    }

    internal sealed class pjg
    {
        internal static readonly string s;
    }

    internal sealed class lqw
    {
        internal static readonly string s;
    }

    internal sealed class iqx
    {
        internal static readonly string s;
    }

    internal sealed class pbl
    {
        internal static readonly string s;
    }

    internal sealed class mbs
    {
        internal static readonly string s;
    }

    internal sealed class kmy
    {
        internal static readonly string s;
    }

    internal sealed class dyc
    {
        internal static readonly string s;
    }

    internal sealed class oxu
    {
        internal static readonly string s;
    }

    internal sealed class gde
    {
        internal static readonly string s;
    }

    internal sealed class fvl
    {
        internal static readonly string s;
    }

    internal sealed class hzj
    {
        internal static readonly string s;
    }

    internal sealed class gda
    {
        internal static readonly string s;
    }

    internal sealed class lbz
    {
        internal static readonly string s;
    }

    internal sealed class cza
    {
        internal static readonly string s;
    }

    internal sealed class qix
    {
        internal static readonly string s;
    }

    internal sealed class mdh
    {
        internal static readonly string s;
    }

    internal sealed class qfr
    {
        internal static readonly string s;
    }

    internal sealed class hsm
    {
        internal static readonly string s;
    }

    internal sealed class hil
    {
        internal static readonly string s;
    }

    internal sealed class cru
    {
        internal static readonly string s;
    }

    internal sealed class pmm
    {
        internal static readonly string s;
    }

    internal sealed class nzj
    {
        internal static readonly string s;
    }

    internal sealed class egi
    {
        internal static readonly string s;
    }

    internal sealed class owz
    {
        internal static readonly string s;
    }

    internal sealed class nxd
    {
        internal static readonly string s;
    }

    internal sealed class jlm
    {
        internal static readonly string s;
    }

    internal sealed class fnz
    {
        internal static readonly string s;
    }

    internal sealed class nuc
    {
        internal static readonly string s;
    }

    internal sealed class lew
    {
        internal static readonly string s;
    }

    internal sealed class gim
    {
        internal static readonly string s;
    }

    internal sealed class doo
    {
        internal static readonly string s;
    }

    internal sealed class mzb
    {
        internal static readonly string s;
    }

    internal sealed class knl
    {
        internal static readonly string s;
    }

    internal sealed class ojk
    {
        internal static readonly string s;
    }

    internal sealed class mcu
    {
        internal static readonly string s;
    }

    internal sealed class dgo
    {
        internal static readonly string s;
    }

    internal sealed class lqc
    {
        internal static readonly string s;
    }

    internal sealed class qkf
    {
        internal static readonly string s;
    }

    internal sealed class hmq
    {
        internal static readonly string s;
    }

    internal sealed class jkd
    {
        internal static readonly string s;
    }

    internal sealed class mkn
    {
        internal static readonly string s;
    }

    internal sealed class cqc
    {
        internal static readonly string s;
    }

    internal sealed class fju
    {
        internal static readonly string s;
    }

    internal sealed class lup
    {
        internal static readonly string s;
    }

    internal sealed class pni
    {
        internal static readonly string s;
    }

    internal sealed class esn
    {
        internal static readonly string s;
    }

    internal sealed class gun
    {
        internal static readonly string s;
    }

    internal sealed class ndn
    {
        internal static readonly string s;
    }

    internal sealed class qps
    {
        internal static readonly string s;
    }

    internal sealed class oou
    {
        internal static readonly string s;
    }

    internal sealed class mwm
    {
        internal static readonly string s;
    }

    internal sealed class nkq
    {
        internal static readonly string s;
    }

    internal sealed class dot
    {
        internal static readonly string s;
    }

    internal sealed class nin
    {
        internal static readonly string s;
    }

    internal sealed class faj
    {
        internal static readonly string s;
    }

    internal sealed class nif
    {
        internal static readonly string s;
    }

    internal sealed class nyv
    {
        internal static readonly string s;
    }

    internal sealed class nvb
    {
        internal static readonly string s;
    }

    internal sealed class gfi
    {
        internal static readonly string s;
    }

    internal sealed class gut
    {
        internal static readonly string s;
    }

    internal sealed class ppn
    {
        internal static readonly string s;
    }

    internal sealed class muk
    {
        internal static readonly string s;
    }

    internal sealed class odc
    {
        internal static readonly string s;
    }

    internal sealed class hcf
    {
        internal static readonly string s;
    }

    internal sealed class okf
    {
        internal static readonly string s;
    }

    internal sealed class ovq
    {
        internal static readonly string s;
    }

    internal sealed class hgf
    {
        internal static readonly string s;
    }

    internal sealed class cnh
    {
        internal static readonly string s;
    }

    internal sealed class mql
    {
        internal static readonly string s;
    }

    internal sealed class jsr
    {
        internal static readonly string s;
    }

    internal sealed class oid
    {
        internal static readonly string s;
    }

    internal sealed class drm
    {
        internal static readonly string s;
    }

    internal sealed class dlp
    {
        internal static readonly string s;
    }

    internal sealed class iwl
    {
        internal static readonly string s;
    }

    internal sealed class pee
    {
        internal static readonly string s;
    }

    internal sealed class msf
    {
        internal static readonly string s;
    }

    internal sealed class mqu
    {
        internal static readonly string s;
    }

    internal sealed class dwn
    {
        internal static readonly string s;
    }

    internal sealed class mzy
    {
        internal static readonly string s;
    }

    internal sealed class jux
    {
        internal static readonly string s;
    }

    internal sealed class pmp
    {
        internal static readonly string s;
    }

    internal sealed class lhl
    {
        internal static readonly string s;
    }

    internal sealed class qkk
    {
        internal static readonly string s;
    }

    internal sealed class jvc
    {
        internal static readonly string s;
    }

    internal sealed class hlx
    {
        internal static readonly string s;
    }

    internal sealed class jge
    {
        internal static readonly string s;
    }

    internal sealed class qod
    {
        internal static readonly string s;
    }

    internal sealed class egb
    {
        internal static readonly string s;
    }

    internal sealed class jki
    {
        internal static readonly string s;
    }

    internal sealed class jtv
    {
        internal static readonly string s;
    }

    internal sealed class cri
    {
        internal static readonly string s;
    }

    internal sealed class odq
    {
        internal static readonly string s;
    }

    internal sealed class hox
    {
        internal static readonly string s;
    }

    internal sealed class nyg
    {
        internal static readonly string s;
    }

    internal sealed class hoq
    {
        internal static readonly string s;
    }

    internal sealed class nty
    {
        internal static readonly string s;
    }

    internal sealed class lcc
    {
        internal static readonly string s;
    }

    internal sealed class dhc
    {
        internal static readonly string s;
    }

    internal sealed class ofe
    {
        internal static readonly string s;
    }

    internal sealed class pmx
    {
        internal static readonly string s;
    }

    internal sealed class nme
    {
        internal static readonly string s;
    }

    internal sealed class qor
    {
        internal static readonly string s;
    }

    internal sealed class dqd
    {
        internal static readonly string s;
    }

    internal sealed class dfc
    {
        internal static readonly string s;
    }

    internal sealed class lwu
    {
        internal static readonly string s;
    }

    internal sealed class kym
    {
        internal static readonly string s;
    }

    internal sealed class gcd
    {
        internal static readonly string s;
    }

    internal sealed class lqa
    {
        internal static readonly string s;
    }

    internal sealed class dvl
    {
        internal static readonly string s;
    }

    internal sealed class jfg
    {
        internal static readonly string s;
    }

    internal sealed class lorretor
    {
        internal static readonly string s;
    }

    internal sealed class kjq
    {
        internal static readonly string s;
    }

    internal sealed class hyy
    {
        internal static readonly string s;
    }

    internal sealed class dtt
    {
        internal static readonly string s;
    }

    internal sealed class kgs
    {
        internal static readonly string s;
    }

    internal sealed class egv
    {
        internal static readonly string s;
    }

    internal sealed class jpf
    {
        internal static readonly string s;
    }

    internal sealed class ndt
    {
        internal static readonly string s;
    }

    internal sealed class pjo
    {
        internal static readonly string s;
    }

    internal sealed class ekf
    {
        internal static readonly string s;
    }

    internal sealed class ipb
    {
        internal static readonly string s;
    }

    internal sealed class kre
    {
        internal static readonly string s;
    }

    internal sealed class gdx
    {
        internal static readonly string s;
    }

    internal sealed class eio
    {
        internal static readonly string s;
    }
}
