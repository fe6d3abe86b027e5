/*
 * Lets the user pick response log files through a file dialog and turns each picked file into
 * response graphs. Both public entry points go through LoadResponseGraphs, which configures and
 * shows the dialog and then hands the chosen paths to LoadResponseGraphsFromFiles. That method
 * reads each file in one of two ways, depending on its extension: as a depth log, reusing a log
 * the log manager already holds, or through the response log factory. Every collected graph is
 * then passed through ApplyMipResponse. A cancelled dialog or a failed load in single mode makes
 * the caller get null instead of a list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class MPPICHFHNKGFIAKOILLGPNFCMBKFCHAEENIA : JAMJKMFOOIJLBFAHIMMLCCEPCPNICGHAFENJ
    {
        /// <summary>
        /// Shared dialog instance; LoadResponseGraphs overwrites its filter, title and selection
        /// mode on every call, so earlier settings never carry over.
        /// </summary>
        private readonly OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE _fileDialog;
        private readonly Func<string, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON> _responseLogFactory;
        private readonly Func<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> _responseGraphFactory;
        private readonly Func<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IDetectorList> _detectorListFactory;
        private readonly IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG _logReader;
        /// <summary>
        /// Used both to find an already loaded depth log that matches a file and to supply the
        /// MipResponse value applied to every returned graph.
        /// </summary>
        private readonly GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN _logManager;
        private readonly Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> _depthLogGraphFactory;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MPPICHFHNKGFIAKOILLGPNFCMBKFCHAEENIA(OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE fileDialog, Func<string, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON> responseLogFactory, Func<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> responseGraphFactory, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG logReader, Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> depthLogGraphFactory, GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN logManager, Func<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IDetectorList> detectorListFactory)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // All seven dependencies are required, and any null one fails construction with an
            // ArgumentNullException that carries no parameter name.
            if (fileDialog == null || responseLogFactory == null || responseGraphFactory == null || detectorListFactory == null || logReader == null || logManager == null || depthLogGraphFactory == null)
            {
                throw new ArgumentNullException();
            }
            _fileDialog = fileDialog;
            _responseLogFactory = responseLogFactory;
            _responseGraphFactory = responseGraphFactory;
            _logReader = logReader;
            _depthLogGraphFactory = depthLogGraphFactory;
            _detectorListFactory = detectorListFactory;
            _logManager = logManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ DKCNEFDDNEKMDINPPAFGLABFNPPGNEMDLCKO(Fennoro.Apps.DisplayLog.Log.ResponseTestTime testTime)
        {
            // Only Pre and Post are accepted here; any other value throws before the
            // dialog opens.
            if (testTime != Fennoro.Apps.DisplayLog.Log.ResponseTestTime.Pre && testTime != Fennoro.Apps.DisplayLog.Log.ResponseTestTime.Post)
            {
                throw new InvalidEnumArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31208), (int)testTime, typeof(Fennoro.Apps.DisplayLog.Log.ResponseTestTime));
            }
            // The single-file modes map Pre to Pre and Post to Post.
            List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> graphs = LoadResponseGraphs(testTime == Fennoro.Apps.DisplayLog.Log.ResponseTestTime.Pre ? ResponseType.Pre : ResponseType.Post);
            // A null list means the dialog was cancelled or the load failed and the error was
            // already shown to the user, so callers only see null here and no exception.
            if (graphs == null || graphs.Count == 0)
            {
                return null;
            }
            // In single mode each file that loads without error adds exactly one graph, so the
            // first entry is the graph from the picked file.
            return graphs[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> CLHECCBNPKLBJIMPMCDGAEECOKHLJHLNOCOE()
        {
            // Returns null when the dialog is cancelled or the user stops after a failed file;
            // otherwise it returns every graph that loaded, which can be an empty list.
            return LoadResponseGraphs(ResponseType.Multi);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> LoadResponseGraphs(ResponseType responseType)
        {
            _fileDialog.Filter = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31226);
            _fileDialog.Title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31356);
            // Passes true only in Multi mode, so the Pre and Post paths call the dialog with
            // false.
            _fileDialog.ADAJBHCLEHCDEGONHPOACABNIMNKPJDBANIB(responseType == ResponseType.Multi);
            if (!_fileDialog.Show())
            {
                return null;
            }
            // The mode is passed on because it decides both which graphs a depth log contributes
            // and how a failure is reported.
            return LoadResponseGraphsFromFiles(_fileDialog.BKMGNHBADNPJMCDEKGAEHNEFIPGKGFNEAHIH(), responseType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> LoadResponseGraphsFromFiles(string[] files, ResponseType responseType)
        {
            List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> list = new List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>();
            // Graphs are appended in the order of the returned paths, and for a depth log in Multi
            // mode the Pre graph comes before the Post graph.
            foreach (string text in files)
            {
                try
                {
                    if (Path.GetExtension(text).ToLower() == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31368))
                    {
                        // The reader's result is type-checked and not cast directly, so a file
                        // with this extension that does not read as a depth log fails with an
                        // InvalidDataException that the catch below reports.
                        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD depthLog = _logReader.NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG(text) as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD;
                        if (depthLog == null)
                        {
                            throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31380));
                        }
                        // A log the manager already holds for this depth log is reused; only when
                        // none matches is a new graph built by the factory. The result is cast in
                        // either case, so an object of another type throws inside the try and is
                        // reported like any other failure.
                        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EBJBEKEHDHNJACMBKHILCCDKHLNFECGHAOHB logGraph = (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EBJBEKEHDHNJACMBKHILCCDKHLNFECGHAOHB)(_logManager.FindMatchingLog(depthLog) ?? _depthLogGraphFactory((DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG)depthLog));
                        // Pre and Post require their own graph and throw if it is missing. Multi
                        // accepts a depth log that has either graph and adds each one present, so
                        // one file can yield two graphs.
                        if (responseType != ResponseType.Multi)
                        {
                            if (responseType != ResponseType.Post)
                            {
                                if (logGraph.PreResponseGraph == null)
                                {
                                    throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31488));
                                }
                                list.Add(logGraph.PreResponseGraph);
                            }
                            else
                            {
                                if (logGraph.PostResponseGraph == null)
                                {
                                    throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31572));
                                }
                                list.Add(logGraph.PostResponseGraph);
                            }
                        }
                        else
                        {
                            if (logGraph.PreResponseGraph == null && logGraph.PostResponseGraph == null)
                            {
                                throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31414));
                            }
                            if (logGraph.PreResponseGraph != null)
                            {
                                list.Add(logGraph.PreResponseGraph);
                            }
                            if (logGraph.PostResponseGraph != null)
                            {
                                list.Add(logGraph.PostResponseGraph);
                            }
                        }
                    }
                    else
                    {
                        // Any other extension builds a response log from the path, fills it with a
                        // new detector list that has default names and no parent, and wraps it in
                        // a graph. This gives exactly one graph per file in every mode.
                        list.Add(_responseGraphFactory(_responseLogFactory(text).InitDetectorsAndParent(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DetectorsExtensions.AssignDefaultNames(_detectorListFactory()), null)));
                    }
                }
                catch (Exception ex)
                {
                    // In Multi mode a Yes answer skips only the failing file and continues with
                    // the next; No discards everything loaded so far and returns null.
                    if (responseType == ResponseType.Multi)
                    {
                        if (MessageBox.Show(string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31658), text, ex.Message), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31774), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) != DialogResult.Yes)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // In single mode any failure shows the error and ends the load with null.
                        MessageBox.Show(string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31802), text, ex.Message), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31862), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return null;
                    }
                }
            }
            // Runs only after every file succeeded or was skipped, so partial results are never
            // post-processed when the load is aborted.
            return list.Select(ApplyMipResponse).ToList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ ApplyMipResponse(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ graph)
        {
            // If the helper returns null for the manager's MipResponse and this graph, the graph
            // itself is kept, so every input yields a non-null result.
            return GARRARIX.AMEOEFFIKAJEBGMJFBNMEFCIFCCKPFILPCKA.IMPEOHDALIMDEOOMGAIHPJIFOJEEAPLDGJGI(_logManager.MipResponse, graph) ?? graph;
        }

        /// <summary>
        /// Pre and Post load one graph of that kind per file. Multi is the only mode that enables
        /// the dialog flag above, takes either graph from a depth log and lets the user skip failed
        /// files.
        /// </summary>
        private enum ResponseType
        {
            Pre,
            Post,
            Multi
        }
    }
}
