/*
 * Builds the table and stacked-graph views for the CptGregg log type and derives a project header
 * from a log's details. CptLogTable resolves its log definition when constructed but hands it to
 * the base only when Initialize is called, so construction must come first. CptLogGraph keeps the
 * log it is bound to. The static extension turns a log's project fields into a header, or null.
 */
using Microsoft.Practices.Unity;
using System;
using System.Runtime.CompilerServices;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI{
public class CptLogTable:LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF , DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG , DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG , GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA
{
private readonly DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logDefinition;
private readonly MACAIGNBPNKBIIKAGIDAHFPHHPPDNKOJHMBL dataContext;
[MethodImpl(MethodImplOptions.NoInlining)]public CptLogTable(System.Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logDefinitionProvider, MACAIGNBPNKBIIKAGIDAHFPHHPPDNKOJHMBL dataContext):base(dataTableFactory,dataContext)
{
HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
this.dataContext = dataContext;
// The definition is looked up once by the CptGregg log type; if the provider has no entry for
// that type, the indexer throws and the table is never built.
logDefinition = logDefinitionProvider.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[Fennoro.Log.Data.LogType.CptGregg];
}
/// <summary>
/// Returns this so a new table can be built and initialized in one expression. The name is passed
/// as both the first and last base argument, with two nulls between.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public CptLogTable Initialize(string name)
{
base.InitLog(name,logDefinition.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(),null,null,name);
return this;
}
}

public class CptLogGraph:EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP , DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG , Fennoro.Log.Graph.ILogStackedGraph , DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG , DKJODKFKMBNLEGEPJLLKINBLJGLEJNKBPCHG , FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH , System.ComponentModel.INotifyPropertyChanged , GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA , IDisposable , CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB , CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
{
private GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA log;
[MethodImpl(MethodImplOptions.NoInlining)]public CptLogGraph(System.Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,Fennoro.Log.Graph.ILogStackedGraph> logGraphFactory, Fennoro.Log.Graph.ISingleLogStackedGraphSettings settings, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE logSource, IUnityContainer container):base(logGraphFactory,settings,logSource,container)
{
HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
}
[MethodImpl(MethodImplOptions.NoInlining)]public CptLogGraph InitializeLog(GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA log)
{
// The base prefix calls the base implementation directly, so this does not loop back into the
// override below.
base.InitBaseLog(log);
this.log = log;
return this;
}
/// <summary>
/// Sends every call made through the base type to InitializeLog, so the log field is set as well.
/// The cast throws InvalidCastException when the log is not the expected type.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
{
return this.InitializeLog((GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA)log);
}
}

public static class PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ
{
[MethodImpl(MethodImplOptions.NoInlining)]public static GARRARIX.DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(this DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
{
GARRARIX.DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN header = GARRARIX.HJEDKOHAHOPLJGBDIMLNILGOJNHNHNMPHFNP.KGLAEPGMOINMMCFHLGPAIJNDNENHHFMHLJKF(new GARRARIX.ProjectInfo{Client = log.Client,Company = log.Company,Operator = log.Operator,ProjectId = log.ProjectID});
// The header is returned only if at least one of Client, Company, Operator or ProjectId is
// non-null. When all four are null, the caller gets null instead of an empty header.
if(header.Client != null || header.Company != null || header.Operator != null || header.ProjectId != null)
{
return header;
}
return null;
}
}

}
