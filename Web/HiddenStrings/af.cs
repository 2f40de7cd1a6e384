internal sealed partial class af
{
    /// <summary>
    /// Each nested class follows the same shape: a sealed type whose only member is one internal
    /// static readonly string named s. A value is reached through its holder's name, as in
    /// af.czt.s. It can't be read through an instance, because C# doesn't allow static members to
    /// be accessed that way.
    /// </summary>
    internal sealed class czt
    {
        /// <summary>
        /// The field is static readonly rather than const, so callers read it at run time instead
        /// of having the literal copied into their compiled code. As a result, these values can't
        /// be used in switch case labels, attribute arguments or default parameter values, which
        /// all require compile-time constants.
        /// </summary>
        internal static readonly string s="d60dad04-5b71-11f0-81f1-807a98b536ed";
    }
    /// <summary>
    /// Every holder has its own type initializer, so reading dia.s sets up dia alone and leaves the
    /// other holders untouched. With no explicit static constructor, the type is marked
    /// beforefieldinit, so the runtime may assign s at any point before the first read, not exactly
    /// at it. The initializer still runs only once.
    /// </summary>
    internal sealed class dia
    {
        /// <summary>
        /// readonly blocks any reassignment of s after type initialization, and string is
        /// immutable, so the text itself can't be changed in place either. Code that needs a
        /// different value has to name a different holder, or this literal has to be edited.
        /// </summary>
        internal static readonly string s="dfc959ea-5957-11f0-81f1-807a98b536ed";
    }
    internal sealed class lmz
    {
        /// <summary>
        /// String literals are interned, so if two holders were given identical text they would
        /// share one string instance. Comparing with == or string.Equals checks content rather than
        /// reference, so that result doesn't depend on whether the instances are shared.
        /// </summary>
        internal static readonly string s="029a4118-4f37-11f0-81f1-807a98b536ed";
    }
    internal sealed class gyj
    {
        internal static readonly string s="bc84de80-4f26-11f0-81f1-807a98b536ed";
    }
    internal sealed class jzg
    {
        internal static readonly string s="234b70b4-4f8f-11f0-81f1-807a98b536ed";
    }
    internal sealed class lnp
    {
        internal static readonly string s="1696be62-4f79-11f0-81f1-807a98b536ed";
    }
    internal sealed class lsc
    {
        internal static readonly string s="f1ddc4d4-4f00-11f0-81f1-807a98b536ed";
    }
    internal sealed class lgm
    {
        internal static readonly string s="538951a2-4f1f-11f0-81f1-807a98b536ed";
    }
    /// <summary>
    /// A holder has no private constructor, so new af.lmg() compiles, but the object it makes has
    /// nothing to read. The value is only ever reached through the type name.
    /// </summary>
    internal sealed class lmg
    {
        internal static readonly string s="4b6cd97c-4f44-11f0-81f1-807a98b536ed";
    }
    internal sealed class jgz
    {
        internal static readonly string s="23b92d68-4f68-11f0-81f1-807a98b536ed";
    }
    internal sealed class nba
    {
        internal static readonly string s="8b9e0c4e-4f13-11f0-81f1-807a98b536ed";
    }
    internal sealed class coc
    {
        internal static readonly string s="e84efcce-4f9c-11f0-81f1-807a98b536ed";
    }
    internal sealed class qpa
    {
        internal static readonly string s="c9914444-4b09-11f0-81f1-807a98b536ed";
    }
    internal sealed class htd
    {
        internal static readonly string s="e866de3e-4f86-11f0-81f1-807a98b536ed";
    }
    internal sealed class ksd
    {
        internal static readonly string s="ba79fe40-4f9b-11f0-81f1-807a98b536ed";
    }
    internal sealed class jyb
    {
        internal static readonly string s="cef85f74-4f96-11f0-81f1-807a98b536ed";
    }
    internal sealed class jvs
    {
        internal static readonly string s="b36c1b46-4f6b-11f0-81f1-807a98b536ed";
    }
    internal sealed class ojh
    {
        internal static readonly string s="fd8ced1a-50f3-11f0-81f1-807a98b536ed";
    }
    internal sealed class jea
    {
        internal static readonly string s="ed662084-4da1-11f0-81f1-807a98b536ed";
    }
    internal sealed class mix
    {
        internal static readonly string s="17ed44d4-5071-11f0-81f1-807a98b536ed";
    }
    internal sealed class ezp
    {
        internal static readonly string s="f80af246-4b02-11f0-81f1-807a98b536ed";
    }
    internal sealed class cox
    {
        internal static readonly string s="109ccdcc-4418-11f0-81f1-807a98b536ed";
    }
    internal sealed class kif
    {
        internal static readonly string s="cf79e428-4cc9-11f0-81f1-807a98b536ed";
    }
    internal sealed class qme
    {
        internal static readonly string s="24dfe87c-5004-11f0-81f1-807a98b536ed";
    }
    internal sealed class frs
    {
        internal static readonly string s="2a98068c-4346-11f0-81f1-807a98b536ed";
    }
    internal sealed class loo
    {
        internal static readonly string s="a45344cc-4f7d-11f0-81f1-807a98b536ed";
    }
    internal sealed class jdc
    {
        internal static readonly string s="490e4050-4da2-11f0-81f1-807a98b536ed";
    }
    internal sealed class fuq
    {
        internal static readonly string s="02e97d7c-43f7-11f0-81f1-807a98b536ed";
    }
    internal sealed class meq
    {
        internal static readonly string s="12c3f2b0-50b8-11f0-81f1-807a98b536ed";
    }
    internal sealed class hfk
    {
        internal static readonly string s="c4e1b4d8-4c1c-11f0-81f1-807a98b536ed";
    }
    internal sealed class cfp
    {
        internal static readonly string s="b39bb072-45db-11f0-81f1-807a98b536ed";
    }
    internal sealed class pnm
    {
        internal static readonly string s="02f60ed6-4af4-11f0-81f1-807a98b536ed";
    }
    internal sealed class gef
    {
        internal static readonly string s="f45cecb8-44ad-11f0-81f1-807a98b536ed";
    }
    internal sealed class eoy
    {
        internal static readonly string s="fb5e81f2-4436-11f0-81f1-807a98b536ed";
    }
    internal sealed class mzj
    {
        internal static readonly string s="51235ce8-45b6-11f0-81f1-807a98b536ed";
    }
    internal sealed class ewb
    {
        internal static readonly string s="6bba1720-5261-11f0-81f1-807a98b536ed";
    }
    internal sealed class lti
    {
        internal static readonly string s="957a52f4-512c-11f0-81f1-807a98b536ed";
    }
    internal sealed class gcv
    {
        internal static readonly string s="85907048-504c-11f0-81f1-807a98b536ed";
    }
    internal sealed class mkj
    {
        internal static readonly string s="9c7757e8-5087-11f0-81f1-807a98b536ed";
    }
    internal sealed class mli
    {
        internal static readonly string s="da970d30-4d44-11f0-81f1-807a98b536ed";
    }
    internal sealed class qlu
    {
        internal static readonly string s="c7243808-4af9-11f0-81f1-807a98b536ed";
    }
    internal sealed class qku
    {
        internal static readonly string s="96aee5e2-4fc5-11f0-81f1-807a98b536ed";
    }
    internal sealed class mhy
    {
        internal static readonly string s="eb22da8a-5680-11f0-81f1-807a98b536ed";
    }
    internal sealed class klq
    {
        internal static readonly string s="caef56fa-4e9f-11f0-81f1-807a98b536ed";
    }
    internal sealed class jiw
    {
        internal static readonly string s="c9ac8df6-56d3-11f0-81f1-807a98b536ed";
    }
    internal sealed class hnb
    {
        internal static readonly string s="0f4c689e-50e9-11f0-81f1-807a98b536ed";
    }
    internal sealed class lzp
    {
        internal static readonly string s="df907a66-5936-11f0-81f1-807a98b536ed";
    }
    internal sealed class kku
    {
        internal static readonly string s="1b67aede-50e1-11f0-81f1-807a98b536ed";
    }
    internal sealed class mbk
    {
        internal static readonly string s="10b1f4d8-43c3-11f0-81f1-807a98b536ed";
    }
    internal sealed class cho
    {
        internal static readonly string s="53fd670c-4b63-11f0-81f1-807a98b536ed";
    }
    internal sealed class flt
    {
        internal static readonly string s="dde53dfa-4a25-11f0-81f1-807a98b536ed";
    }
    internal sealed class dib
    {
        internal static readonly string s="ce2b8b76-549f-11f0-81f1-807a98b536ed";
    }
    internal sealed class ixz
    {
        internal static readonly string s="b56588f8-517f-11f0-81f1-807a98b536ed";
    }
    internal sealed class hxo
    {
        internal static readonly string s="70591fb0-4c00-11f0-81f1-807a98b536ed";
    }
    internal sealed class lxv
    {
        internal static readonly string s="fb38da56-5037-11f0-81f1-807a98b536ed";
    }
    internal sealed class lrz
    {
        internal static readonly string s="760b1066-4eef-11f0-81f1-807a98b536ed";
    }
    internal sealed class ftc
    {
        internal static readonly string s="8becc1a2-4d04-11f0-81f1-807a98b536ed";
    }
    internal sealed class hqa
    {
        internal static readonly string s="abbbfc20-4cf3-11f0-81f1-807a98b536ed";
    }
    internal sealed class ezx
    {
        internal static readonly string s="eccdb242-52db-11f0-81f1-807a98b536ed";
    }
    internal sealed class mzr
    {
        internal static readonly string s="02e9b5c8-47a2-11f0-81f1-807a98b536ed";
    }
    internal sealed class jyi
    {
        internal static readonly string s="e8238e82-4fee-11f0-81f1-807a98b536ed";
    }
    internal sealed class iaz
    {
        internal static readonly string s="c06ed232-4465-11f0-81f1-807a98b536ed";
    }
    internal sealed class erc
    {
        internal static readonly string s="0f9558c4-5022-11f0-81f1-807a98b536ed";
    }
    internal sealed class clc
    {
        internal static readonly string s="3e8de8fc-4739-11f0-81f1-807a98b536ed";
    }
    internal sealed class oaf
    {
        internal static readonly string s="7e39c236-50f1-11f0-81f1-807a98b536ed";
    }
    internal sealed class cxa
    {
        internal static readonly string s="dd22233e-5958-11f0-81f1-807a98b536ed";
    }
    internal sealed class kgv
    {
        internal static readonly string s="231ceff8-5075-11f0-81f1-807a98b536ed";
    }
    internal sealed class ksn
    {
        internal static readonly string s="3ffce7a6-5026-11f0-81f1-807a98b536ed";
    }
    internal sealed class gjb
    {
        internal static readonly string s="4f71753a-4540-11f0-81f1-807a98b536ed";
    }
    internal sealed class jve
    {
        internal static readonly string s="025f2338-49d9-11f0-81f1-807a98b536ed";
    }
    internal sealed class ivu
    {
        internal static readonly string s="1c47911a-567b-11f0-81f1-807a98b536ed";
    }
    internal sealed class etd
    {
        internal static readonly string s="043fa496-52d3-11f0-81f1-807a98b536ed";
    }
    internal sealed class qca
    {
        internal static readonly string s="d73f2bb8-4792-11f0-81f1-807a98b536ed";
    }
    internal sealed class hxx
    {
        internal static readonly string s="b8e5a8fc-50bb-11f0-81f1-807a98b536ed";
    }
    internal sealed class ksz
    {
        internal static readonly string s="921e7b3e-4e00-11f0-81f1-807a98b536ed";
    }
    internal sealed class nca
    {
        internal static readonly string s="f95b79d6-50ac-11f0-81f1-807a98b536ed";
    }
    internal sealed class mil
    {
        internal static readonly string s="bf648dfa-4c1e-11f0-81f1-807a98b536ed";
    }
    internal sealed class pyo
    {
        internal static readonly string s="e3257760-4f67-11f0-81f1-807a98b536ed";
    }
    internal sealed class pev
    {
        internal static readonly string s="a8f116cc-4d38-11f0-81f1-807a98b536ed";
    }
    internal sealed class cve
    {
        internal static readonly string s="fad0f1e0-4a9b-11f0-81f1-807a98b536ed";
    }
    internal sealed class ogv
    {
        internal static readonly string s="a62ec366-4f39-11f0-81f1-807a98b536ed";
    }
    internal sealed class glf
    {
        internal static readonly string s="40c39974-515f-11f0-81f1-807a98b536ed";
    }
    internal sealed class cfl
    {
        internal static readonly string s="b42c1a14-55d7-11f0-81f1-807a98b536ed";
    }
    internal sealed class nnj
    {
        internal static readonly string s="060bd39c-4ec6-11f0-81f1-807a98b536ed";
    }
    internal sealed class hby
    {
        internal static readonly string s="0c2f493a-55d1-11f0-81f1-807a98b536ed";
    }
    internal sealed class qnt
    {
        internal static readonly string s="eb80031c-470c-11f0-81f1-807a98b536ed";
    }
    internal sealed class ein
    {
        internal static readonly string s="89d54280-4279-11f0-81f1-807a98b536ed";
    }
    internal sealed class hwe
    {
        internal static readonly string s="dcaf5c1e-49db-11f0-81f1-807a98b536ed";
    }
    internal sealed class qmz
    {
        internal static readonly string s="3d6628d2-44bc-11f0-81f1-807a98b536ed";
    }
    internal sealed class cum
    {
        internal static readonly string s="0f961c36-4af9-11f0-81f1-807a98b536ed";
    }
    internal sealed class kzc
    {
        internal static readonly string s="cfe8b7ee-4aa0-11f0-81f1-807a98b536ed";
    }
    internal sealed class nha
    {
        internal static readonly string s="da807eb8-48eb-11f0-81f1-807a98b536ed";
    }
    internal sealed class hwx
    {
        internal static readonly string s="dfdba426-5143-11f0-81f1-807a98b536ed";
    }
    internal sealed class icq
    {
        internal static readonly string s="54b90e2a-4f87-11f0-81f1-807a98b536ed";
    }
    internal sealed class nhe
    {
        internal static readonly string s="864a8842-583d-11f0-81f1-807a98b536ed";
    }
    internal sealed class njy
    {
        internal static readonly string s="b65c8802-4fd6-11f0-81f1-807a98b536ed";
    }
    internal sealed class fwj
    {
        internal static readonly string s="184d5104-5783-11f0-81f1-807a98b536ed";
    }
    internal sealed class mwq
    {
        internal static readonly string s="2265f9d6-4e1e-11f0-81f1-807a98b536ed";
    }
    internal sealed class dfq
    {
        internal static readonly string s="f787d5c8-5861-11f0-81f1-807a98b536ed";
    }
    internal sealed class nyq
    {
        internal static readonly string s="92433ed4-4f03-11f0-81f1-807a98b536ed";
    }
    internal sealed class fos
    {
        internal static readonly string s="397f8a4a-49ae-11f0-81f1-807a98b536ed";
    }
    internal sealed class okg
    {
        internal static readonly string s="964cafb6-511a-11f0-81f1-807a98b536ed";
    }
    internal sealed class czv
    {
        internal static readonly string s="4aff6cc2-4f1e-11f0-81f1-807a98b536ed";
    }
    internal sealed class ofy
    {
        internal static readonly string s="365e9936-50f5-11f0-81f1-807a98b536ed";
    }
    internal sealed class qit
    {
        internal static readonly string s="b448976c-50b7-11f0-81f1-807a98b536ed";
    }
    internal sealed class osf
    {
        internal static readonly string s="8c92c6a0-597c-11f0-81f1-807a98b536ed";
    }
    internal sealed class evt
    {
        internal static readonly string s="056ba738-4c69-11f0-81f1-807a98b536ed";
    }
    internal sealed class izr
    {
        internal static readonly string s="df5b9b66-514a-11f0-81f1-807a98b536ed";
    }
    internal sealed class ozx
    {
        internal static readonly string s="09e81270-4720-11f0-81f1-807a98b536ed";
    }
    internal sealed class pxp
    {
        internal static readonly string s="75edca76-4cfa-11f0-81f1-807a98b536ed";
    }
    internal sealed class kfb
    {
        internal static readonly string s="d50be6c4-489c-11f0-81f1-807a98b536ed";
    }
    internal sealed class kol
    {
        internal static readonly string s="16348bc8-56d6-11f0-81f1-807a98b536ed";
    }
    internal sealed class jay
    {
        internal static readonly string s="95ba8654-43f7-11f0-81f1-807a98b536ed";
    }
    internal sealed class pvv
    {
        internal static readonly string s="580d98cc-5801-11f0-81f1-807a98b536ed";
    }
    internal sealed class eye
    {
        internal static readonly string s="05cd5782-57e1-11f0-81f1-807a98b536ed";
    }
    internal sealed class iei
    {
        internal static readonly string s="af213b42-5223-11f0-81f1-807a98b536ed";
    }
    internal sealed class irx
    {
        internal static readonly string s="0bf03048-46d2-11f0-81f1-807a98b536ed";
    }
    internal sealed class lsa
    {
        internal static readonly string s="2e23e404-4099-11f0-81f1-807a98b536ed";
    }
    internal sealed class cyb
    {
        internal static readonly string s="2395bfcc-50bc-11f0-81f1-807a98b536ed";
    }
    internal sealed class eig
    {
        internal static readonly string s="7b623eda-4bfc-11f0-81f1-807a98b536ed";
    }
    internal sealed class fxg
    {
        internal static readonly string s="0d0b16fe-5404-11f0-81f1-807a98b536ed";
    }
    internal sealed class ihp
    {
        internal static readonly string s="acd0dae2-524f-11f0-81f1-807a98b536ed";
    }
    internal sealed class joz
    {
        internal static readonly string s="2049aab8-57ca-11f0-81f1-807a98b536ed";
    }
    internal sealed class gmv
    {
        internal static readonly string s="72299f78-4919-11f0-81f1-807a98b536ed";
    }
    internal sealed class gxl
    {
        internal static readonly string s="495c7fb8-46eb-11f0-81f1-807a98b536ed";
    }
    internal sealed class oga
    {
        internal static readonly string s="e13132ea-4c77-11f0-81f1-807a98b536ed";
    }
    internal sealed class fny
    {
        internal static readonly string s="ba033328-46fe-11f0-81f1-807a98b536ed";
    }
    internal sealed class hvd
    {
        internal static readonly string s="2329b3f4-5814-11f0-81f1-807a98b536ed";
    }
    internal sealed class mwb
    {
        internal static readonly string s="10aa4d94-49c8-11f0-81f1-807a98b536ed";
    }
    internal sealed class dxl
    {
        internal static readonly string s="dc8f6e86-4ff0-11f0-81f1-807a98b536ed";
    }
    internal sealed class krl
    {
        internal static readonly string s="2d2fe8cc-45c6-11f0-81f1-807a98b536ed";
    }
    internal sealed class ftf
    {
        internal static readonly string s="b1cf7082-5752-11f0-81f1-807a98b536ed";
    }
    internal sealed class dox
    {
        internal static readonly string s="05490e86-5086-11f0-81f1-807a98b536ed";
    }
    internal sealed class ffv
    {
        internal static readonly string s="998f0a78-45f1-11f0-81f1-807a98b536ed";
    }
    internal sealed class hqq
    {
        internal static readonly string s="31da28b8-425a-11f0-81f1-807a98b536ed";
    }
    internal sealed class nbv
    {
        internal static readonly string s="8c1e648e-5122-11f0-81f1-807a98b536ed";
    }
    internal sealed class hun
    {
        internal static readonly string s="089f4ffc-5150-11f0-81f1-807a98b536ed";
    }
    internal sealed class omq
    {
        internal static readonly string s="6e9a2bfc-4bf0-11f0-81f1-807a98b536ed";
    }
    internal sealed class hth
    {
        internal static readonly string s="459cff29-564d-11f0-81f1-807a98b536ed";
    }
    internal sealed class ntq
    {
        internal static readonly string s="159d3450-4b41-11f0-81f1-807a98b536ed";
    }
    internal sealed class iow
    {
        internal static readonly string s="6c9bf516-4329-11f0-81f1-807a98b536ed";
    }
    internal sealed class oby
    {
        internal static readonly string s="d815df50-585b-11f0-81f1-807a98b536ed";
    }
    internal sealed class kpe
    {
        internal static readonly string s="4ed335fc-562c-11f0-81f1-807a98b536ed";
    }
    internal sealed class evq
    {
        internal static readonly string s="4ef5dd49-57bc-11f0-81f1-807a98b536ed";
    }
    internal sealed class fph
    {
        internal static readonly string s="1b18bff2-4b6f-11f0-81f1-807a98b536ed";
    }
    internal sealed class kib
    {
        internal static readonly string s="73fff412-58ed-11f0-81f1-807a98b536ed";
    }
    internal sealed class lqh
    {
        internal static readonly string s="902389c0-57b3-11f0-81f1-807a98b536ed";
    }
    internal sealed class ngo
    {
        internal static readonly string s="95b960c8-4b38-11f0-81f1-807a98b536ed";
    }
    internal sealed class kkt
    {
        internal static readonly string s="6963426a-51f0-11f0-81f1-807a98b536ed";
    }
    internal sealed class pea
    {
        internal static readonly string s="09a6ebb8-4f13-11f0-81f1-807a98b536ed";
    }
    internal sealed class mez
    {
        internal static readonly string s="56i76f8ee8-4eef-11f0-92i12-30i572c24877";
    }
    internal sealed class elt
    {
        internal static readonly string s="0a5e9772-5784-11f0-81f1-807a98b536ed";
    }
    internal sealed class gfq
    {
        internal static readonly string s="4be5fa1c-4618-11f0-81f1-807a98b536ed";
    }
    internal sealed class jgg
    {
        internal static readonly string s="b13bf454-5255-11f0-81f1-807a98b536ed";
    }
    internal sealed class eur
    {
        internal static readonly string s="06fa36c2-52b6-11f0-81f1-807a98b536ed";
    }
    internal sealed class oxy
    {
        internal static readonly string s="9f1f894a-45ca-11f0-81f1-807a98b536ed";
    }
    internal sealed class msk
    {
        internal static readonly string s="8966de56-5358-11f0-81f1-807a98b536ed";
    }
    internal sealed class lcs
    {
        internal static readonly string s="fe0db1ae-4f15-11f0-81f1-807a98b536ed";
    }
    internal sealed class gsd
    {
        internal static readonly string s="2b4a9128-4481-11f0-81f1-807a98b536ed";
    }
    internal sealed class mwc
    {
        internal static readonly string s="b07595bc-4928-11f0-81f1-807a98b536ed";
    }
    internal sealed class pjt
    {
        internal static readonly string s="bf928146-52c2-11f0-81f1-807a98b536ed";
    }
    internal sealed class dak
    {
        internal static readonly string s="65409e20-5782-11f0-81f1-807a98b536ed";
    }
    internal sealed class ehf
    {
        internal static readonly string s="d6b24008-4c11-11f0-81f1-807a98b536ed";
    }
    internal sealed class jjq
    {
        internal static readonly string s="394eeafc-49d9-11f0-81f1-807a98b536ed";
    }
    internal sealed class qhh
    {
        internal static readonly string s="93ce95d6-5743-11f0-81f1-807a98b536ed";
    }
    internal sealed class lzb
    {
        internal static readonly string s="0c4c87ca-4743-11f0-81f1-807a98b536ed";
    }
    internal sealed class klx
    {
        internal static readonly string s="df326354-4e66-11f0-81f1-807a98b536ed";
    }
    internal sealed class pmv
    {
        internal static readonly string s="f9d323ce-5003-11f0-81f1-807a98b536ed";
    }
    internal sealed class hhg
    {
        internal static readonly string s="60e1d048-573d-11f0-81f1-807a98b536ed";
    }
    internal sealed class ilb
    {
        internal static readonly string s="3f2e57e0-4253-11f0-81f1-807a98b536ed";
    }
    internal sealed class kzu
    {
        internal static readonly string s="5e9e76dc-4981-11f0-81f1-807a98b536ed";
    }
    internal sealed class kjd
    {
        internal static readonly string s="eda041f6-4a9d-11f0-81f1-807a98b536ed";
    }
    internal sealed class fkh
    {
        internal static readonly string s="e0807084-56ef-11f0-81f1-807a98b536ed";
    }
    internal sealed class jot
    {
        internal static readonly string s="8b41f7a0-4d43-11f0-81f1-807a98b536ed";
    }
    internal sealed class dld
    {
        internal static readonly string s="ac15fdf0-563b-11f0-81f1-807a98b536ed";
    }
    internal sealed class lbg
    {
        internal static readonly string s="2664200e-4b01-11f0-81f1-807a98b536ed";
    }
    internal sealed class gkk
    {
        internal static readonly string s="6343ddb2-46db-11f0-81f1-807a98b536ed";
    }
    internal sealed class gqg
    {
        internal static readonly string s="4859733a-44fe-11f0-81f1-807a98b536ed";
    }
    internal sealed class pou
    {
        internal static readonly string s="cdbdd1e8-4ed5-11f0-81f1-807a98b536ed";
    }
    internal sealed class jyt
    {
        internal static readonly string s="a49a9166-4b82-11f0-81f1-807a98b536ed";
    }
    internal sealed class cqm
    {
        internal static readonly string s="e60a950a-4fbe-11f0-81f1-807a98b536ed";
    }
    internal sealed class gdc
    {
        internal static readonly string s="3a50c622-5ac0-11f0-81f1-807a98b536ed";
    }
    internal sealed class eyn
    {
        internal static readonly string s="c9d187a8-465d-11f0-81f1-807a98b536ed";
    }
    internal sealed class cqd
    {
        internal static readonly string s="3a3ebf38-43d9-11f0-81f1-807a98b536ed";
    }
    internal sealed class dvb
    {
        internal static readonly string s="88e41e7c-4b8f-11f0-81f1-807a98b536ed";
    }
    internal sealed class jsh
    {
        internal static readonly string s="d45ce37e-432a-11f0-81f1-807a98b536ed";
    }
    internal sealed class pqo
    {
        internal static readonly string s="dd1e620e-4cd4-11f0-81f1-807a98b536ed";
    }
    internal sealed class hsp
    {
        internal static readonly string s="375e3f80-4c8f-11f0-81f1-807a98b536ed";
    }
    internal sealed class eto
    {
        internal static readonly string s="f278fe1e-41c1-11f0-81f1-807a98b536ed";
    }
    internal sealed class hke
    {
        internal static readonly string s="74d652e4-4255-11f0-81f1-807a98b536ed";
    }
    internal sealed class oge
    {
        internal static readonly string s="be4da31e-4a5d-11f0-81f1-807a98b536ed";
    }
    internal sealed class huf
    {
        internal static readonly string s="19047be6-45c6-11f0-81f1-807a98b536ed";
    }
    internal sealed class pfi
    {
        internal static readonly string s="3eac0748-4d1b-11f0-81f1-807a98b536ed";
    }
    internal sealed class psd
    {
        internal static readonly string s="e3d7f416-50f2-11f0-81f1-807a98b536ed";
    }
    internal sealed class ext
    {
        internal static readonly string s="f470c02e-50c3-11f0-81f1-807a98b536ed";
    }
    internal sealed class evb
    {
        internal static readonly string s="ba10c4a6-5029-11f0-81f1-807a98b536ed";
    }
    internal sealed class hry
    {
        internal static readonly string s="13dc70d6-4c2f-11f0-81f1-807a98b536ed";
    }
    internal sealed class ftl
    {
        internal static readonly string s="feebc746-4733-11f0-81f1-807a98b536ed";
    }
    internal sealed class man
    {
        internal static readonly string s="19bb1922-49f6-11f0-81f1-807a98b536ed";
    }
    internal sealed class evn
    {
        internal static readonly string s="e2b4bc56-5064-11f0-81f1-807a98b536ed";
    }
    internal sealed class dkv
    {
        internal static readonly string s="487da468-517c-11f0-81f1-807a98b536ed";
    }
    internal sealed class gpk
    {
        internal static readonly string s="cc4ff76a-43b6-11f0-81f1-807a98b536ed";
    }
    internal sealed class gvr
    {
        internal static readonly string s="8cf62668-46d8-11f0-81f1-807a98b536ed";
    }
    internal sealed class ghp
    {
        internal static readonly string s="35d5cd46-5128-11f0-81f1-807a98b536ed";
    }
    internal sealed class dkz
    {
        internal static readonly string s="65337f80-44cc-11f0-81f1-807a98b536ed";
    }
    internal sealed class ksy
    {
        internal static readonly string s="9358ca9a-4fcd-11f0-81f1-807a98b536ed";
    }
    internal sealed class nsh
    {
        internal static readonly string s="7626b996-515c-11f0-81f1-807a98b536ed";
    }
    internal sealed class jwm
    {
        internal static readonly string s="58bd1d90-512e-11f0-81f1-807a98b536ed";
    }
    internal sealed class fvo
    {
        internal static readonly string s="995603c4-482e-11f0-81f1-807a98b536ed";
    }
    internal sealed class ngk
    {
        internal static readonly string s="7c0020a0-4e00-11f0-81f1-807a98b536ed";
    }
    internal sealed class nzm
    {
        internal static readonly string s="16d8b31a-47f6-11f0-81f1-807a98b536ed";
    }
    internal sealed class jjj
    {
        internal static readonly string s="a20dcdbc-4dd7-11f0-81f1-807a98b536ed";
    }
    internal sealed class gmy
    {
        internal static readonly string s="c32da184-489f-11f0-81f1-807a98b536ed";
    }
    internal sealed class qhb
    {
        internal static readonly string s="31ef7bcc-437f-11f0-81f1-807a98b536ed";
    }
    internal sealed class ngn
    {
        internal static readonly string s="9f55b03c-45e1-11f0-81f1-807a98b536ed";
    }
    internal sealed class hnz
    {
        internal static readonly string s="e9614650-58ed-11f0-81f1-807a98b536ed";
    }
    internal sealed class pwj
    {
        internal static readonly string s="d1ed9b3e-4fcd-11f0-81f1-807a98b536ed";
    }
    internal sealed class nzx
    {
        internal static readonly string s="15bc3fc8-4e69-11f0-81f1-807a98b536ed";
    }
    internal sealed class mqc
    {
        internal static readonly string s="90cb8096-581c-11f0-81f1-807a98b536ed";
    }
    internal sealed class qdk
    {
        internal static readonly string s="f601367e-4127-11f0-81f1-807a98b536ed";
    }
    internal sealed class mtl
    {
        internal static readonly string s="ed27f1b0-4b60-11f0-81f1-807a98b536ed";
    }
    internal sealed class gzz
    {
        internal static readonly string s="f636bec8-4124-11f0-81f1-807a98b536ed";
    }
    internal sealed class kul
    {
        internal static readonly string s="a593bb3e-567c-11f0-81f1-807a98b536ed";
    }
    internal sealed class cxj
    {
        internal static readonly string s="2c70b898-57ad-11f0-81f1-807a98b536ed";
    }
    internal sealed class mzo
    {
        internal static readonly string s="71827dd2-518e-11f0-81f1-807a98b536ed";
    }
    internal sealed class pop
    {
        internal static readonly string s="0c253710-481d-11f0-81f1-807a98b536ed";
    }
    internal sealed class jwr
    {
        internal static readonly string s="2f66242e-4de1-11f0-81f1-807a98b536ed";
    }
    internal sealed class jil
    {
        internal static readonly string s="2526d4c4-4c75-11f0-81f1-807a98b536ed";
    }
    internal sealed class jif
    {
        internal static readonly string s="dd76b1e0-568a-11f0-81f1-807a98b536ed";
    }
    internal sealed class oye
    {
        internal static readonly string s="2ebc8266-50e2-11f0-81f1-807a98b536ed";
    }
    internal sealed class qnn
    {
        internal static readonly string s="06f15b48-4fbf-11f0-81f1-807a98b536ed";
    }
    internal sealed class gxt
    {
        internal static readonly string s="3fa28d18-484b-11f0-81f1-807a98b536ed";
    }
    internal sealed class imj
    {
        internal static readonly string s="9bfe3322-4322-11f0-81f1-807a98b536ed";
    }
    internal sealed class lml
    {
        internal static readonly string s="970a00b8-51fe-11f0-81f1-807a98b536ed";
    }
    internal sealed class ecn
    {
        internal static readonly string s="3f93c7ea-5839-11f0-81f1-807a98b536ed";
    }
    internal sealed class igj
    {
        internal static readonly string s="c7e08a4c-55ca-11f0-81f1-807a98b536ed";
    }
    internal sealed class gpb
    {
        internal static readonly string s="6e01deb6-5116-11f0-81f1-807a98b536ed";
    }
    internal sealed class jvh
    {
        internal static readonly string s="9af038d8-54a3-11f0-81f1-807a98b536ed";
    }
    internal sealed class dlf
    {
        internal static readonly string s="3f7ca2d6-41be-11f0-81f1-807a98b536ed";
    }
    internal sealed class lub
    {
        internal static readonly string s="c2e63a56-4eff-11f0-81f1-807a98b536ed";
    }
    internal sealed class hxl
    {
        internal static readonly string s="b6a39c90-5005-11f0-81f1-807a98b536ed";
    }
    internal sealed class nar
    {
        internal static readonly string s="f897d772-4e00-11f0-81f1-807a98b536ed";
    }
    internal sealed class evo
    {
        internal static readonly string s="b08f61b0-578d-11f0-81f1-807a98b536ed";
    }
    internal sealed class qel
    {
        internal static readonly string s="9c4fa141-4771-11f0-81f1-807a98b536ed";
    }
    internal sealed class qdu
    {
        internal static readonly string s="1a898540-44c2-11f0-81f1-807a98b536ed";
    }
    internal sealed class dnm
    {
        internal static readonly string s="fc87c99c-4c43-11f0-81f1-807a98b536ed";
    }
    internal sealed class oxt
    {
        internal static readonly string s="dd8884ee-4bdc-11f0-81f1-807a98b536ed";
    }
    internal sealed class hro
    {
        internal static readonly string s="fee69c00-589e-11f0-81f1-807a98b536ed";
    }
    internal sealed class iuw
    {
        internal static readonly string s="c92f5a2a-5237-11f0-81f1-807a98b536ed";
    }
    internal sealed class grc
    {
        internal static readonly string s="53c522ce-4b20-11f0-81f1-807a98b536ed";
    }
    internal sealed class lfb
    {
        internal static readonly string s="3b5dfef2-4ee6-11f0-81f1-807a98b536ed";
    }
    internal sealed class cky
    {
        internal static readonly string s="6849285a-5867-11f0-81f1-807a98b536ed";
    }
    internal sealed class pun
    {
        internal static readonly string s="7342b214-4d64-11f0-81f1-807a98b536ed";
    }
    internal sealed class pzs
    {
        internal static readonly string s="39e55f78-5830-11f0-81f1-807a98b536ed";
    }
    internal sealed class djp
    {
        internal static readonly string s="be9b588c-4337-11f0-81f1-807a98b536ed";
    }
    internal sealed class jxc
    {
        internal static readonly string s="d2ce57e4-4853-11f0-81f1-807a98b536ed";
    }
    internal sealed class oxi
    {
        internal static readonly string s="242737e8-4f08-11f0-81f1-807a98b536ed";
    }
    internal sealed class qdc
    {
        internal static readonly string s="ed40f1ee-4c5e-11f0-81f1-807a98b536ed";
    }
    internal sealed class lrk
    {
        internal static readonly string s="ef2deea2-4836-11f0-81f1-807a98b536ed";
    }
    /// <summary>
    /// The order of the holders carries no meaning within this class, since none of them refers to
    /// another, so a new holder can be placed anywhere. Renaming or removing a holder, or renaming
    /// its field s, breaks every reference to that name at compile time rather than failing at run
    /// time.
    /// </summary>
    internal sealed class gec
    {
        internal static readonly string s="90395ebc-4274-11f0-81f1-807a98b536ed";
    }
    internal sealed class gku
    {
        internal static readonly string s="d887b48c-56c8-11f0-81f1-807a98b536ed";
    }
    internal sealed class jin
    {
        internal static readonly string s="0a05ec3c-46f3-11f0-81f1-807a98b536ed";
    }
    internal sealed class hif
    {
        internal static readonly string s="e4371456-53f9-11f0-81f1-807a98b536ed";
    }
    internal sealed class fzj
    {
        internal static readonly string s="4cfac460-5618-11f0-81f1-807a98b536ed";
    }
    internal sealed class mgf
    {
        internal static readonly string s="88b56b8a-4816-11f0-81f1-807a98b536ed";
    }
    internal sealed class lpl
    {
        internal static readonly string s="d49d8dbc-51ba-11f0-81f1-807a98b536ed";
    }
    internal sealed class kmv
    {
        internal static readonly string s="e7a6ae02-4cb5-11f0-81f1-807a98b536ed";
    }
    internal sealed class gte
    {
        internal static readonly string s="9f371d2a-4190-11f0-81f1-807a98b536ed";
    }
    internal sealed class mzl
    {
        internal static readonly string s="697feea6-5795-11f0-81f1-807a98b536ed";
    }
    internal sealed class qmo
    {
        internal static readonly string s="969f7a5c-5173-11f0-81f1-807a98b536ed";
    }
    internal sealed class ijv
    {
        internal static readonly string s="d259fbb8-5890-11f0-81f1-807a98b536ed";
    }
    internal sealed class mkg
    {
        internal static readonly string s="27d4be50-57c1-11f0-81f1-807a98b536ed";
    }
    internal sealed class nyj
    {
        internal static readonly string s="b544a196-4637-11f0-81f1-807a98b536ed";
    }
    internal sealed class gip
    {
        internal static readonly string s="71298cf8-4fb6-11f0-81f1-807a98b536ed";
    }
    internal sealed class gat
    {
        internal static readonly string s="c36f75e2-524d-11f0-81f1-807a98b536ed";
    }
    internal sealed class gmx
    {
        internal static readonly string s="c7a0cb0e-5065-11f0-81f1-807a98b536ed";
    }
    internal sealed class kbf
    {
        internal static readonly string s="60a0683c-4629-11f0-81f1-807a98b536ed";
    }
    internal sealed class jkl
    {
        internal static readonly string s="d06a909a-51b1-11f0-81f1-807a98b536ed";
    }
    internal sealed class qgx
    {
        internal static readonly string s="a4e2eafa-4701-11f0-81f1-807a98b536ed";
    }
    internal sealed class ods
    {
        internal static readonly string s="07cf54c0-43eb-11f0-81f1-807a98b536ed";
    }
    internal sealed class dxu
    {
        internal static readonly string s="4f9cbf18-45c1-11f0-81f1-807a98b536ed";
    }
    internal sealed class mjd
    {
        internal static readonly string s="9ae9f260-49f3-11f0-81f1-807a98b536ed";
    }
    internal sealed class nsp
    {
        internal static readonly string s="6f8b8efc-57f2-11f0-81f1-807a98b536ed";
    }
    internal sealed class ook
    {
        internal static readonly string s="48cbc03c-4194-11f0-81f1-807a98b536ed";
    }
    internal sealed class eeh
    {
        internal static readonly string s="ec39bb1e-486f-11f0-81f1-807a98b536ed";
    }
    internal sealed class emx
    {
        internal static readonly string s="3e25791a-4ede-11f0-81f1-807a98b536ed";
    }
    internal sealed class joc
    {
        internal static readonly string s="4ad9fd68-559e-11f0-81f1-807a98b536ed";
    }
    internal sealed class hrg
    {
        internal static readonly string s="1f20775a-49cd-11f0-81f1-807a98b536ed";
    }
    internal sealed class pmt
    {
        internal static readonly string s="eec9b96e-42c9-11f0-81f1-807a98b536ed";
    }
    internal sealed class fpe
    {
        internal static readonly string s="0e222080-47a0-11f0-81f1-807a98b536ed";
    }
    internal sealed class kbp
    {
        internal static readonly string s="a7ab2370-52b6-11f0-81f1-807a98b536ed";
    }
    internal sealed class cfs
    {
        internal static readonly string s="bf7a36e8-5140-11f0-81f1-807a98b536ed";
    }
    internal sealed class ksr
    {
        internal static readonly string s="fa0da81a-4ee1-11f0-81f1-807a98b536ed";
    }
    internal sealed class knf
    {
        internal static readonly string s="cecd8d44-4a02-11f0-81f1-807a98b536ed";
    }
    internal sealed class nzb
    {
        internal static readonly string s="a24b15ae-5503-11f0-81f1-807a98b536ed";
    }
    internal sealed class psu
    {
        internal static readonly string s="1be332b6-4064-11f0-81f1-807a98b536ed";
    }
    internal sealed class mgi
    {
        internal static readonly string s="5169440c-4c66-11f0-81f1-807a98b536ed";
    }
    internal sealed class epg
    {
        internal static readonly string s="152588ea-4f40-11f0-81f1-807a98b536ed";
    }
    internal sealed class nlp
    {
        internal static readonly string s="ec12115c-462d-11f0-81f1-807a98b536ed";
    }
    internal sealed class hrk
    {
        internal static readonly string s="97e49244-4afc-11f0-81f1-807a98b536ed";
    }
    internal sealed class qmq
    {
        internal static readonly string s="8e553a8c-5910-11f0-81f1-807a98b536ed";
    }
    internal sealed class ddi
    {
        internal static readonly string s="ee541000-57ab-11f0-81f1-807a98b536ed";
    }
    internal sealed class eqq
    {
        internal static readonly string s="7a8a33c8-5275-11f0-81f1-807a98b536ed";
    }
    internal sealed class ioh
    {
        internal static readonly string s="37e4c700-4258-11f0-81f1-807a98b536ed";
    }
    internal sealed class okh
    {
        internal static readonly string s="21507874-5040-11f0-81f1-807a98b536ed";
    }
    internal sealed class oku
    {
        internal static readonly string s="07a3d971-4d67-11f0-81f1-807a98b536ed";
    }
    internal sealed class qgs
    {
        internal static readonly string s="98912272-4da2-11f0-81f1-807a98b536ed";
    }
    internal sealed class lxo
    {
        internal static readonly string s="25c5d396-451c-11f0-81f1-807a98b536ed";
    }
    internal sealed class ipg
    {
        internal static readonly string s="eae7112c-56d2-11f0-81f1-807a98b536ed";
    }
    internal sealed class jke
    {
        internal static readonly string s="0af167b8-49a7-11f0-81f1-807a98b536ed";
    }
    internal sealed class emj
    {
        internal static readonly string s="190b4136-4253-11f0-81f1-807a98b536ed";
    }
    internal sealed class iiz
    {
        internal static readonly string s="2cc94998-4715-11f0-81f1-807a98b536ed";
    }
    internal sealed class img
    {
        internal static readonly string s="d419270c-589b-11f0-81f1-807a98b536ed";
    }
    internal sealed class lss
    {
        internal static readonly string s="0825455c-57a2-11f0-81f1-807a98b536ed";
    }
    internal sealed class pdu
    {
        internal static readonly string s="d515674c-58e2-11f0-81f1-807a98b536ed";
    }
    internal sealed class pzp
    {
        internal static readonly string s="b09c565e-5824-11f0-81f1-807a98b536ed";
    }
    internal sealed class ize
    {
        internal static readonly string s="97d86d16-48b8-11f0-81f1-807a98b536ed";
    }
    internal sealed class ibf
    {
        internal static readonly string s="3f5d0fc4-529f-11f0-81f1-807a98b536ed";
    }
    internal sealed class gdt
    {
        internal static readonly string s="53c16130-436f-11f0-81f1-807a98b536ed";
    }
    internal sealed class nfk
    {
        internal static readonly string s="a4acb472-464d-11f0-81f1-807a98b536ed";
    }
    internal sealed class hek
    {
        internal static readonly string s="3578dcfc-50db-11f0-81f1-807a98b536ed";
    }
    internal sealed class gdf
    {
        internal static readonly string s="9728ad9e-434e-11f0-81f1-807a98b536ed";
    }
    internal sealed class jtp
    {
        internal static readonly string s="3a565bbc-4e7f-11f0-81f1-807a98b536ed";
    }
    internal sealed class jal
    {
        internal static readonly string s="22d81260-4836-11f0-81f1-807a98b536ed";
    }
    internal sealed class ktm
    {
        internal static readonly string s="768bcdfa-504c-11f0-81f1-807a98b536ed";
    }
    internal sealed class orb
    {
        internal static readonly string s="a5e9d5c0-4d63-11f0-81f1-807a98b536ed";
    }
    internal sealed class lvi
    {
        internal static readonly string s="5c5cee08-5067-11f0-81f1-807a98b536ed";
    }
    internal sealed class dfa
    {
        internal static readonly string s="b4b76d00-536e-11f0-81f1-807a98b536ed";
    }
    internal sealed class myy
    {
        internal static readonly string s="6d3715c0-5011-11f0-81f1-807a98b536ed";
    }
    internal sealed class mcw
    {
        internal static readonly string s="a7414152-56ae-11f0-81f1-807a98b536ed";
    }
    internal sealed class epp
    {
        internal static readonly string s="dea753ea-481b-11f0-81f1-807a98b536ed";
    }
    internal sealed class hhc
    {
        internal static readonly string s="ce756f0e-46f2-11f0-81f1-807a98b536ed";
    }
    internal sealed class dly
    {
        internal static readonly string s="0028d07a-4269-11f0-81f1-807a98b536ed";
    }
    internal sealed class nbh
    {
        internal static readonly string s="34ee08ac-5286-11f0-81f1-807a98b536ed";
    }
    internal sealed class gou
    {
        internal static readonly string s="7243a2da-5360-11f0-81f1-807a98b536ed";
    }
    internal sealed class nzv
    {
        internal static readonly string s="f83b8f58-53ae-11f0-81f1-807a98b536ed";
    }
    internal sealed class idv
    {
        internal static readonly string s="64f1bb32-47ba-11f0-81f1-807a98b536ed";
    }
    internal sealed class fqj
    {
        internal static readonly string s="ad2b5708-58e2-11f0-81f1-807a98b536ed";
    }
    internal sealed class frl
    {
        internal static readonly string s="2dc6809c-596a-11f0-81f1-807a98b536ed";
    }
    internal sealed class qhl
    {
        internal static readonly string s="0735819a-5826-11f0-81f1-807a98b536ed";
    }
    internal sealed class hxu
    {
        internal static readonly string s="365376b8-5bad-11f0-81f1-807a98b536ed";
    }
    internal sealed class lsr
    {
        internal static readonly string s="d9a43ac0-5139-11f0-81f1-807a98b536ed";
    }
    internal sealed class hvh
    {
        internal static readonly string s="f84f49ec-5054-11f0-81f1-807a98b536ed";
    }
    internal sealed class ool
    {
        internal static readonly string s="6f210162-4fe1-11f0-81f1-807a98b536ed";
    }
    internal sealed class omn
    {
        internal static readonly string s="a85b08f2-5848-11f0-81f1-807a98b536ed";
    }
    internal sealed class kiv
    {
        internal static readonly string s="32bbb93a-58bc-11f0-81f1-807a98b536ed";
    }
    internal sealed class icr
    {
        internal static readonly string s="0d31295a-432d-11f0-81f1-807a98b536ed";
    }
    internal sealed class ehh
    {
        internal static readonly string s="65f690f2-4c6b-11f0-81f1-807a98b536ed";
    }
    internal sealed class jht
    {
        internal static readonly string s="01e62af0-48c9-11f0-81f1-807a98b536ed";
    }
    internal sealed class mta
    {
        internal static readonly string s="37f3b3b8-4ba9-11f0-81f1-807a98b536ed";
    }
    internal sealed class myv
    {
        internal static readonly string s="b3a524e6-59dc-11f0-81f1-807a98b536ed";
    }
    internal sealed class kaq
    {
        internal static readonly string s="13ec37f8-4f7f-11f0-81f1-807a98b536ed";
    }
    internal sealed class gds
    {
        internal static readonly string s="4b8e5c30-5529-11f0-81f1-807a98b536ed";
    }
    internal sealed class jcg
    {
        internal static readonly string s="5416a59e-4236-11f0-81f1-807a98b536ed";
    }
    internal sealed class liq
    {
        internal static readonly string s="fb94da56-4ef1-11f0-81f1-807a98b536ed";
    }
    internal sealed class ggc
    {
        internal static readonly string s="f40daff0-4ebc-11f0-81f1-807a98b536ed";
    }
    internal sealed class nxu
    {
        internal static readonly string s="d529bbf4-54da-11f0-81f1-807a98b536ed";
    }
    internal sealed class hfd
    {
        internal static readonly string s="a7b610b6-4d57-11f0-81f1-807a98b536ed";
    }
    internal sealed class gag
    {
        internal static readonly string s="c298e07a-44ab-11f0-81f1-807a98b536ed";
    }
    internal sealed class nhn
    {
        internal static readonly string s="8a6da85a-51bf-11f0-81f1-807a98b536ed";
    }
    internal sealed class plb
    {
        internal static readonly string s="64ac023a-43c4-11f0-81f1-807a98b536ed";
    }
    internal sealed class gyq
    {
        internal static readonly string s="af231b30-4a98-11f0-81f1-807a98b536ed";
    }
    internal sealed class pon
    {
        internal static readonly string s="6d90cad8-4c96-11f0-81f1-807a98b536ed";
    }
    internal sealed class lbj
    {
        internal static readonly string s="17540cf4-58bd-11f0-81f1-807a98b536ed";
    }
    internal sealed class jno
    {
        internal static readonly string s="10e54594-5370-11f0-81f1-807a98b536ed";
    }
    internal sealed class dnk
    {
        internal static readonly string s="828c2d32-51cc-11f0-81f1-807a98b536ed";
    }
    internal sealed class pyl
    {
        internal static readonly string s="8d96b670-4963-11f0-81f1-807a98b536ed";
    }
    internal sealed class flv
    {
        internal static readonly string s="03e5a4f8-4487-11f0-81f1-807a98b536ed";
    }
    internal sealed class fnq
    {
        internal static readonly string s="85e1450e-4775-11f0-81f1-807a98b536ed";
    }
    internal sealed class lwz
    {
        internal static readonly string s="b07e52bc-447a-11f0-81f1-807a98b536ed";
    }
    internal sealed class hrl
    {
        internal static readonly string s="f5acf9a6-428c-11f0-81f1-807a98b536ed";
    }
    internal sealed class nqk
    {
        internal static readonly string s="52f873f0-4f87-11f0-81f1-807a98b536ed";
    }
    internal sealed class qew
    {
        internal static readonly string s="08ad3a8e-56f9-11f0-81f1-807a98b536ed";
    }
    internal sealed class chj
    {
        internal static readonly string s="364bf828-4637-11f0-81f1-807a98b536ed";
    }
    /// <summary>
    /// internal limits these holders to code in the same assembly. sealed keeps any type from
    /// deriving from them, which rules out a subclass declaring its own static s that would hide
    /// this one when named through the derived type.
    /// </summary>
    internal sealed class ovm
    {
        internal static readonly string s="c1671356-434b-11f0-81f1-807a98b536ed";
    }
    internal sealed class fpk
    {
        internal static readonly string s="1bd57cbe-4820-11f0-81f1-807a98b536ed";
    }
    internal sealed class qjs
    {
        internal static readonly string s="c6fab4fc-43c8-11f0-81f1-807a98b536ed";
    }
    internal sealed class mvl
    {
        internal static readonly string s="60dd2ee2-4c42-11f0-81f1-807a98b536ed";
    }
    internal sealed class dhj
    {
        internal static readonly string s="6c699cec-5577-11f0-81f1-807a98b536ed";
    }
    internal sealed class ldw
    {
        internal static readonly string s="7f6456fc-48bb-11f0-81f1-807a98b536ed";
    }
    internal sealed class nan
    {
        internal static readonly string s="7a63c524-4b14-11f0-81f1-807a98b536ed";
    }
    internal sealed class los
    {
        internal static readonly string s="9b6df874-4259-11f0-81f1-807a98b536ed";
    }
    internal sealed class eht
    {
        internal static readonly string s="7785d418-4b76-11f0-81f1-807a98b536ed";
    }
    internal sealed class hdc
    {
        internal static readonly string s="beaa9110-43f7-11f0-81f1-807a98b536ed";
    }
    internal sealed class eeg
    {
        internal static readonly string s="61fc859e-4c90-11f0-81f1-807a98b536ed";
    }
    internal sealed class iuu
    {
        internal static readonly string s="b27bb55e-52f2-11f0-81f1-807a98b536ed";
    }
    internal sealed class mwa
    {
        internal static readonly string s="5f20efec-4d86-11f0-81f1-807a98b536ed";
    }
    internal sealed class gcx
    {
        internal static readonly string s="b7e43c88-5165-11f0-81f1-807a98b536ed";
    }
    internal sealed class nww
    {
        internal static readonly string s="88831892-49b4-11f0-81f1-807a98b536ed";
    }
    internal sealed class jgo
    {
        internal static readonly string s="eb1ea520-5803-11f0-81f1-807a98b536ed";
    }
    internal sealed class gbw
    {
        internal static readonly string s="5449a976-470e-11f0-81f1-807a98b536ed";
    }
    internal sealed class pvc
    {
        internal static readonly string s="206fcde0-5203-11f0-81f1-807a98b536ed";
    }
    internal sealed class qee
    {
        internal static readonly string s="a0ec0090-56fd-11f0-81f1-807a98b536ed";
    }
    internal sealed class hbb
    {
        internal static readonly string s="0fd78324-52c8-11f0-81f1-807a98b536ed";
    }
    internal sealed class osk
    {
        internal static readonly string s="9355efec-5128-11f0-81f1-807a98b536ed";
    }
    internal sealed class pxa
    {
        internal static readonly string s="b9c17654-5ac6-11f0-81f1-807a98b536ed";
    }
    internal sealed class csp
    {
        internal static readonly string s="02d08a70-5959-11f0-81f1-807a98b536ed";
    }
    internal sealed class ogo
    {
        internal static readonly string s="93b2fa22-49b0-11f0-81f1-807a98b536ed";
    }
    internal sealed class fht
    {
        internal static readonly string s="dc1508cc-41e8-11f0-81f1-807a98b536ed";
    }
    internal sealed class ldh
    {
        internal static readonly string s="cb238404-494b-11f0-81f1-807a98b536ed";
    }
    internal sealed class nzw
    {
        internal static readonly string s="d0aff02c-5573-11f0-81f1-807a98b536ed";
    }
    internal sealed class kdf
    {
        internal static readonly string s="718d1a4e-4f7b-11f0-81f1-807a98b536ed";
    }
    internal sealed class frc
    {
        internal static readonly string s="87bfb7ad-5963-11f0-81f1-807a98b536ed";
    }
    internal sealed class qql
    {
        internal static readonly string s="29664824-4e04-11f0-81f1-807a98b536ed";
    }
    internal sealed class mwt
    {
        internal static readonly string s="aa141aec-51dd-11f0-81f1-807a98b536ed";
    }
    internal sealed class crq
    {
        internal static readonly string s="f597867c-4339-11f0-81f1-807a98b536ed";
    }
    internal sealed class gjm
    {
        internal static readonly string s="9c44e3c8-57b9-11f0-81f1-807a98b536ed";
    }
    internal sealed class iai
    {
        internal static readonly string s="71a5c996-4741-11f0-81f1-807a98b536ed";
    }
    internal sealed class hhk
    {
        internal static readonly string s="604bacf8-5a04-11f0-81f1-807a98b536ed";
    }
    internal sealed class mct
    {
        internal static readonly string s="3e16ce91-5a64-11f0-81f1-807a98b536ed";
    }
    internal sealed class ntk
    {
        internal static readonly string s="2bc762ea-5bcc-11f0-81f1-807a98b536ed";
    }
    internal sealed class hkr
    {
        internal static readonly string s="41c70230-5a12-11f0-81f1-807a98b536ed";
    }
    internal sealed class oep
    {
        internal static readonly string s="2e8daa84-50e4-11f0-81f1-807a98b536ed";
    }
    internal sealed class fvm
    {
        internal static readonly string s="ecafaaf4-5271-11f0-81f1-807a98b536ed";
    }
    internal sealed class lzt
    {
        internal static readonly string s="9a870e20-57cc-11f0-81f1-807a98b536ed";
    }
    internal sealed class gdv
    {
        internal static readonly string s="aa37e58a-46d4-11f0-81f1-807a98b536ed";
    }
    internal sealed class lyt
    {
        internal static readonly string s="5aaacfaa-498c-11f0-81f1-807a98b536ed";
    }
    internal sealed class ntu
    {
        internal static readonly string s="46f4a820-55ac-11f0-81f1-807a98b536ed";
    }
    internal sealed class gbu
    {
        internal static readonly string s="9eeca6a8-57f5-11f0-81f1-807a98b536ed";
    }
    internal sealed class max
    {
        internal static readonly string s="a4a0bb54-4bae-11f0-81f1-807a98b536ed";
    }
    internal sealed class kda
    {
        internal static readonly string s="47df27e4-56b2-11f0-81f1-807a98b536ed";
    }
    internal sealed class kfy
    {
        internal static readonly string s="b9bba52c-43ab-11f0-81f1-807a98b536ed";
    }
    internal sealed class ixu
    {
        internal static readonly string s="d1e20fa2-5bda-11f0-81f1-807a98b536ed";
    }
    internal sealed class qqw
    {
        internal static readonly string s="2a5c7882-5aae-11f0-81f1-807a98b536ed";
    }
    internal sealed class det
    {
        internal static readonly string s="47c0ebf2-584f-11f0-81f1-807a98b536ed";
    }
    internal sealed class ckr
    {
        internal static readonly string s="94052c34-49c4-11f0-81f1-807a98b536ed";
    }
    internal sealed class hbp
    {
        internal static readonly string s="81849b3a-5ad6-11f0-81f1-807a98b536ed";
    }
    internal sealed class owx
    {
        internal static readonly string s="c8abd7e4-4c2d-11f0-81f1-807a98b536ed";
    }
    internal sealed class mit
    {
        internal static readonly string s="ba6aab28-425a-11f0-81f1-807a98b536ed";
    }
    internal sealed class eco
    {
        internal static readonly string s="05d8fdf6-5a90-11f0-81f1-807a98b536ed";
    }
    internal sealed class iqi
    {
        internal static readonly string s="a03d23cc-49bd-11f0-81f1-807a98b536ed";
    }
    internal sealed class dsg
    {
        internal static readonly string s="c5ec1c1e-4ec6-11f0-81f1-807a98b536ed";
    }
    internal sealed class dcy
    {
        internal static readonly string s="fbb996de-464b-11f0-81f1-807a98b536ed";
    }
    internal sealed class eyu
    {
        internal static readonly string s="89bc5cea-4c73-11f0-81f1-807a98b536ed";
    }
    internal sealed class kgw
    {
        internal static readonly string s="770db444-5ab8-11f0-81f1-807a98b536ed";
    }
    internal sealed class gqu
    {
        internal static readonly string s="23c5ebaa-4e5c-11f0-81f1-807a98b536ed";
    }
    internal sealed class err
    {
        internal static readonly string s="1ed895e4-5250-11f0-81f1-807a98b536ed";
    }
    internal sealed class iax
    {
        internal static readonly string s="e8852b52-5a0b-11f0-81f1-807a98b536ed";
    }
    internal sealed class kap
    {
        internal static readonly string s="728ff88e-5294-11f0-81f1-807a98b536ed";
    }
    internal sealed class llw
    {
        internal static readonly string s="8c27080c-4d4e-11f0-81f1-807a98b536ed";
    }
    internal sealed class nah
    {
        internal static readonly string s="9b46c43c-5be0-11f0-81f1-807a98b536ed";
    }
    internal sealed class opz
    {
        internal static readonly string s="897bdbc2-5185-11f0-81f1-807a98b536ed";
    }
    internal sealed class nbg
    {
        internal static readonly string s="bf964bfc-4f5d-11f0-81f1-807a98b536ed";
    }
    internal sealed class lav
    {
        internal static readonly string s="5cabdc12-4895-11f0-81f1-807a98b536ed";
    }
    internal sealed class pyj
    {
        internal static readonly string s="8b917f7c-5a1a-11f0-81f1-807a98b536ed";
    }
    internal sealed class qff
    {
        internal static readonly string s="00f18e96-55c9-11f0-81f1-807a98b536ed";
    }
    internal sealed class ghk
    {
        internal static readonly string s="5a472c84-5bc6-11f0-81f1-807a98b536ed";
    }
    internal sealed class gmi
    {
        internal static readonly string s="e2a7c122-42b7-11f0-81f1-807a98b536ed";
    }
    internal sealed class hfp
    {
        internal static readonly string s="26d22bdc-58ae-11f0-81f1-807a98b536ed";
    }
    internal sealed class nom
    {
        internal static readonly string s="f9d7cff8-536e-11f0-81f1-807a98b536ed";
    }
    internal sealed class eit
    {
        internal static readonly string s="36b2b3b8-4484-11f0-81f1-807a98b536ed";
    }
    internal sealed class jqt
    {
        internal static readonly string s="8a62e72c-457e-11f0-81f1-807a98b536ed";
    }
    internal sealed class juo
    {
        internal static readonly string s="9b890d20-471d-11f0-81f1-807a98b536ed";
    }
    internal sealed class cws
    {
        internal static readonly string s="874c25f2-495f-11f0-81f1-807a98b536ed";
    }
    internal sealed class pwk
    {
        internal static readonly string s="d4ee4ff0-5151-11f0-81f1-807a98b536ed";
    }
    internal sealed class pjm
    {
        internal static readonly string s="8f8eb748-5961-11f0-81f1-807a98b536ed";
    }
    internal sealed class qkz
    {
        internal static readonly string s="7ae2c242-46d1-11f0-81f1-807a98b536ed";
    }
    internal sealed class djo
    {
        internal static readonly string s="e2af69dd-4b55-11f0-81f1-807a98b536ed";
    }
    internal sealed class cjo
    {
        internal static readonly string s="12dfc968-4666-11f0-81f1-807a98b536ed";
    }
    internal sealed class orz
    {
        internal static readonly string s="9f44a54a-42f3-11f0-81f1-807a98b536ed";
    }
    internal sealed class khr
    {
        internal static readonly string s="953b800a-51b5-11f0-81f1-807a98b536ed";
    }
    internal sealed class cme
    {
        internal static readonly string s="c69e77dc-41d0-11f0-81f1-807a98b536ed";
    }
    internal sealed class mcd
    {
        internal static readonly string s="4d63d3e4-5372-11f0-81f1-807a98b536ed";
    }
    internal sealed class ffy
    {
        internal static readonly string s="f2f24314-4e4d-11f0-81f1-807a98b536ed";
    }
    internal sealed class exp
    {
        internal static readonly string s="097b947e-470d-11f0-81f1-807a98b536ed";
    }
    internal sealed class fwk
    {
        internal static readonly string s="07660c1e-56ab-11f0-81f1-807a98b536ed";
    }
    internal sealed class lyr
    {
        internal static readonly string s="b68eca1e-584a-11f0-81f1-807a98b536ed";
    }
    internal sealed class mhh
    {
        internal static readonly string s="10b88d6c-5741-11f0-81f1-807a98b536ed";
    }
    internal sealed class eoa
    {
        internal static readonly string s="655a4b4c-4a13-11f0-81f1-807a98b536ed";
    }
    internal sealed class fiy
    {
        internal static readonly string s="b6891c3e-43ae-11f0-81f1-807a98b536ed";
    }
    internal sealed class gvz
    {
        internal static readonly string s="533e9b18-4b68-11f0-81f1-807a98b536ed";
    }
    internal sealed class fta
    {
        internal static readonly string s="2678dc04-4062-11f0-81f1-807a98b536ed";
    }
    internal sealed class crl
    {
        internal static readonly string s="cb6e17a2-5bd1-11f0-81f1-807a98b536ed";
    }
    internal sealed class fmt
    {
        internal static readonly string s="c807de16-4661-11f0-81f1-807a98b536ed";
    }
    internal sealed class ceo
    {
        internal static readonly string s="0579ecb0-478d-11f0-81f1-807a98b536ed";
    }
    internal sealed class egh
    {
        internal static readonly string s="8cc2dd68-49ef-11f0-81f1-807a98b536ed";
    }
    internal sealed class ebd
    {
        internal static readonly string s="10b29d08-477c-11f0-81f1-807a98b536ed";
    }
    internal sealed class eqb
    {
        internal static readonly string s="c859d670-50bf-11f0-81f1-807a98b536ed";
    }
    internal sealed class idb
    {
        internal static readonly string s="aa973948-59c0-11f0-81f1-807a98b536ed";
    }
    internal sealed class eef
    {
        internal static readonly string s="1e9c5d9a-4fc1-11f0-81f1-807a98b536ed";
    }
    internal sealed class ctz
    {
        internal static readonly string s="0f236776-475c-11f0-81f1-807a98b536ed";
    }
    internal sealed class piz
    {
        internal static readonly string s="2e9d7872-4f07-11f0-81f1-807a98b536ed";
    }
    internal sealed class nax
    {
        internal static readonly string s="2983b26a-53a6-11f0-81f1-807a98b536ed";
    }
    internal sealed class eyz
    {
        internal static readonly string s="955e064c-4e1f-11f0-81f1-807a98b536ed";
    }
    internal sealed class nge
    {
        internal static readonly string s="abdc9f4a-58d6-11f0-81f1-807a98b536ed";
    }
    internal sealed class psk
    {
        internal static readonly string s="1675a5c4-5364-11f0-81f1-807a98b536ed";
    }
    internal sealed class fpw
    {
        internal static readonly string s="91c4e342-45b9-11f0-81f1-807a98b536ed";
    }
    internal sealed class onw
    {
        internal static readonly string s="b41aadec-53fc-11f0-81f1-807a98b536ed";
    }
    internal sealed class mkt
    {
        internal static readonly string s="b30053ba-5825-11f0-81f1-807a98b536ed";
    }
    internal sealed class iom
    {
        internal static readonly string s="354bc73c-5553-11f0-81f1-807a98b536ed";
    }
    internal sealed class lgj
    {
        internal static readonly string s="e2a1aec0-4b07-11f0-81f1-807a98b536ed";
    }
    internal sealed class glz
    {
        internal static readonly string s="1619b68a-512b-11f0-81f1-807a98b536ed";
    }
    internal sealed class qrg
    {
        internal static readonly string s="5e93ecb4-5683-11f0-81f1-807a98b536ed";
    }
    internal sealed class oms
    {
        internal static readonly string s="a2af87a4-53df-11f0-81f1-807a98b536ed";
    }
    internal sealed class ixs
    {
        internal static readonly string s="534fc87e-43c0-11f0-81f1-807a98b536ed";
    }
    internal sealed class kod
    {
        internal static readonly string s="635db3c8-448a-11f0-81f1-807a98b536ed";
    }
    internal sealed class kjw
    {
        internal static readonly string s="f0609168-4faf-11f0-81f1-807a98b536ed";
    }
    internal sealed class erw
    {
        internal static readonly string s="a37f67c8-57a9-11f0-81f1-807a98b536ed";
    }
    internal sealed class mvd
    {
        internal static readonly string s="7ad99358-5762-11f0-81f1-807a98b536ed";
    }
    internal sealed class enh
    {
        internal static readonly string s="9e5cadf0-4227-11f0-81f1-807a98b536ed";
    }
    internal sealed class mbi
    {
        internal static readonly string s="119df362-4ea9-11f0-81f1-807a98b536ed";
    }
    internal sealed class hhi
    {
        internal static readonly string s="59dc9782-4f9e-11f0-81f1-807a98b536ed";
    }
    internal sealed class esi
    {
        internal static readonly string s="32c960ce-5278-11f0-81f1-807a98b536ed";
    }
    internal sealed class gqi
    {
        internal static readonly string s="5245d4f0-52c8-11f0-81f1-807a98b536ed";
    }
    internal sealed class hzv
    {
        internal static readonly string s="be00be1a-4981-11f0-81f1-807a98b536ed";
    }
    internal sealed class hco
    {
        internal static readonly string s="0ff36254-5645-11f0-81f1-807a98b536ed";
    }
    internal sealed class ibn
    {
        internal static readonly string s="c1f73971-5758-11f0-81f1-807a98b536ed";
    }
    internal sealed class iad
    {
        internal static readonly string s="5b04b448-4e17-11f0-81f1-807a98b536ed";
    }
    internal sealed class mna
    {
        internal static readonly string s="af197700-47e7-11f0-81f1-807a98b536ed";
    }
    internal sealed class ddp
    {
        internal static readonly string s="6c3a540a-475b-11f0-81f1-807a98b536ed";
    }
    internal sealed class ohw
    {
        internal static readonly string s="cd5350a0-5117-11f0-81f1-807a98b536ed";
    }
    internal sealed class pfx
    {
        internal static readonly string s="259f605c-45c5-11f0-81f1-807a98b536ed";
    }
    internal sealed class ity
    {
        internal static readonly string s="9e14710a-4f5d-11f0-81f1-807a98b536ed";
    }
    internal sealed class chy
    {
        internal static readonly string s="268da5ba-52ca-11f0-81f1-807a98b536ed";
    }
    internal sealed class ito
    {
        internal static readonly string s="16174e45-5269-11f0-81f1-807a98b536ed";
    }
    internal sealed class igq
    {
        internal static readonly string s="da8cc0ea-5930-11f0-81f1-807a98b536ed";
    }
    internal sealed class pzc
    {
        internal static readonly string s="0a8c06b2-5843-11f0-81f1-807a98b536ed";
    }
    /// <summary>
    /// Values are stored exactly as written, including letter case and hyphen positions. Any
    /// comparison against them with the default ordinal string equality must match that exact form,
    /// unless both sides are normalized first.
    /// </summary>
    internal sealed class ekm
    {
        internal static readonly string s="793fe422-49f8-11f0-81f1-807a98b536ed";
    }
}
