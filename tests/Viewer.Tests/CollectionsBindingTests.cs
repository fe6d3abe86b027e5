/*
 * Exercises the binding and collection helpers: list bindings and transforms that mirror an
 * ObservableItemCollection, and property bindings built from expression chains. It also covers
 * two-way and computed bindings, the latch GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN, notifying,
 * defaulting and fallback dictionaries, a combined list, an observable dictionary's pair view, the
 * update dispatcher and a number-aware name comparer. Most tests get a fresh context from
 * Context(), which wraps a BindingExpressionBuilder; one resolves contexts from the application
 * container instead. Node supplies the change events that the property bindings listen to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using Fennoro.Collection;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using Xunit;

public class CollectionsBindingTests
{
    /// <summary>
    /// Each setter raises its event on every set, even when the value is unchanged, always with
    /// EventArgs.Empty.
    /// </summary>
    public class Node
    {
        private string text;
        private Node inner;
        public event EventHandler TextChanged;
        public event EventHandler InnerChanged;
        public string Text { get { return text; } set { text = value; if (TextChanged != null) TextChanged(this, EventArgs.Empty); } }
        public Node Inner { get { return inner; } set { inner = value; if (InnerChanged != null) InnerChanged(this, EventArgs.Empty); } }
    }

    private static MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC Context()
    {
        // A new context on each call, so no two tests share a context.
        return new MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC(new BindingExpressionBuilder());
    }

    [Fact]
    public void ListBindingMirrorsEveryChangeOfTheSourceList()
    {
        var source = new ObservableItemCollection<int> { 1, 2 };
        var target = new List<string>();
        using (Context().CreateSimpleListBinding(source, target, i => "#" + i))
        {
            // Trace: [1,2], add 3 gives [1,2,3], RemoveAt(0) gives [2,3], setting [0]=7 gives
            // [7,3], inserting 5 at 1 gives [7,5,3], so target holds "#7","#5","#3".
            source.Add(3);
            source.RemoveAt(0);
            source[0] = 7;
            source.Insert(1, 5);
            Assert.Equal(new[] { "#7", "#5", "#3" }, target);
            // Clear is mirrored too, which leaves target empty.
            source.Clear();
            Assert.Empty(target);
        }
    }

    [Fact]
    public void TransformedListFollowsItsSource()
    {
        var source = new ObservableItemCollection<int> { 4 };
        // The existing item 4 is transformed at once into 40, and 5 added later becomes 50.
        var copy = source.Transform(Context(), i => i * 10);
        source.Add(5);
        Assert.Equal(new[] { 40, 50 }, copy);
    }

    [Fact]
    public void TransformedListKeepsFollowingWhenItsContextIsCollected()
    {
        var source = new ObservableItemCollection<int>();
        // The context is made and dropped in a frame of its own, so the collector finds no reference to it.
        var copy = ((Func<MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<int>>)(() => source.Transform(Context(), i => i * 10)))();
        // Repeated collect and finalizer passes give the collector every chance to reclaim the
        // dropped context before the source changes. The copy is still expected to update.
        for (int n = 0; n < 3; n++) { GC.Collect(); GC.WaitForPendingFinalizers(); }
        source.Add(5);
        Assert.Equal(new[] { 50 }, copy);
    }

    [Fact]
    public void PropertyBindingFollowsTheWholeChainAndReplacedLinks()
    {
        var owner = new Node();
        var source = new Node { Inner = new Node { Text = "a" } };
        var context = Context();
        // Binds owner.Text to the chain source.Inner.Text, so a change at either link of the chain
        // reaches owner.Text.
        owner.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB(context).To(x => x.Text).From(() => source.Inner.Text).IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF();
        Assert.Equal("a", owner.Text);
        source.Inner.Text = "b";
        Assert.Equal("b", owner.Text);
        var old = source.Inner;
        source.Inner = new Node { Text = "c" };
        Assert.Equal("c", owner.Text);
        // Once Inner has been replaced, changes on the old node are expected to have no effect on
        // owner.
        old.Text = "stale";
        Assert.Equal("c", owner.Text);
        // A null link in the chain yields null for the target rather than an exception.
        source.Inner = null;
        Assert.Null(owner.Text);
    }

    [Fact]
    public void TwoWayBindingCopiesBothWaysStartingFromTheSource()
    {
        var a = new Node { Text = "source" };
        var b = new Node { Text = "target" };
        // At setup the source value wins, so b takes "source". After that, edits flow in both
        // directions.
        KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH(b, Context()).From(() => a.Text).To(x => x.Text).Add(null);
        Assert.Equal("source", b.Text);
        b.Text = "typed";
        Assert.Equal("typed", a.Text);
        a.Text = "model";
        Assert.Equal("model", b.Text);
    }

    [Fact]
    public void ComputedBindingRespectsTheUpdateCondition()
    {
        var context = Context();
        var x = context.APFNLLJNKJLIOEHPLLIIAHAJJNLHDMFICKIN(1);
        var y = context.APFNLLJNKJLIOEHPLLIIAHAJJNLHDMFICKIN(2);
        // The condition looks only at the first input. At start 1+2=3. Setting y to 10 gives 11.
        // Setting x to -1 fails a >= 0, so the sum stays 11 instead of becoming 9.
        var sum = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<int>(context)
            .From(x, y).WithUpdateCondition((a, b) => a >= 0).WithFunc((a, b) => a + b).IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF();
        Assert.Equal(3, sum.Value);
        y.Value = 10;
        Assert.Equal(11, sum.Value);
        x.Value = -1;
        Assert.Equal(11, sum.Value);
    }

    [Fact]
    public void LatchDropsRunsRequestedWhileItIsHeld()
    {
        var latch = new GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
        var runs = new List<string>();
        // The outer run holds the latch, so the inner request made during it is dropped, not
        // deferred. The request after it runs because the hold has ended.
        latch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => { runs.Add("outer"); latch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => runs.Add("inner")); });
        latch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => runs.Add("after"));
        Assert.Equal(new[] { "outer", "after" }, runs);
    }

    [Fact]
    public void LatchIsFreeAgainAfterAHeldRunThrows()
    {
        var latch = new GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
        var runs = new List<string>();
        // The throwing run still releases the latch, so the later request runs.
        Assert.Throws<InvalidOperationException>(() => latch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => throw new InvalidOperationException()));
        latch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => runs.Add("after"));
        Assert.Equal(new[] { "after" }, runs);
    }

    [Fact]
    public void NotifyingDictionaryReportsKeysWithOldAndNewValues()
    {
        var dict = CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.NIGGLCGFGEPLOOIHNGEPHAGIJOMPGNKFFEOI(new Dictionary<string, int>());
        var seen = new List<string>();
        dict.Clearing += (s, e) => seen.Add("clearing " + dict.Count);
        // Each change reports its action, key, old value and new value. A side that does not exist
        // shows as 0, the default of int.
        dict.DictionaryChanged += (s, e) => seen.Add(e.Action + " " + e.Key + " " + e.OldValue + ">" + e.NewValue);
        dict["a"] = 1;
        dict["a"] = 2;
        dict.Remove("a");
        dict.Add("b", 3);
        dict.Clear();
        // Clearing fires before the clear, while one key is still present. The Clear event that
        // follows carries no key and zero values.
        Assert.Equal(new[] { "AddKey a 0>1", "ChangeKeyValue a 1>2", "RemoveKey a 2>0", "AddKey b 0>3", "clearing 1", "Clear  0>0" }, seen);
        var readOnly = DictionaryHelper.AsReadOnly(dict);
        object sender = null;
        // Events from the read-only wrapper give the wrapper as sender, not the inner dictionary.
        readOnly.DictionaryChanged += (s, e) => sender = s;
        dict["c"] = 4;
        Assert.Same(readOnly, sender);
        Assert.Throws<NotSupportedException>(() => readOnly["c"] = 5);
    }

    [Fact]
    public void DefaultAndFallbackDictionariesAnswerMissingKeys()
    {
        // A missing key returns the default NaN without being added.
        var withDefault = CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.NNHAPODNPBNOKENHEPKBDKABNOIMHJGHJJJP(new Dictionary<string, float>(), float.NaN);
        Assert.True(float.IsNaN(withDefault["x"]));
        Assert.False(withDefault.ContainsKey("x"));
        // The first dictionary wins for "a", the fallback supplies "b", and a key found in neither
        // still throws.
        var withFallback = CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.MEGHHPEIAFPFLJDNKOHDAAHMAIGNDFMCEPEH(new Dictionary<string, int> { { "a", 1 } }, new Dictionary<string, int> { { "a", 9 }, { "b", 2 } });
        Assert.Equal(1, withFallback["a"]);
        Assert.Equal(2, withFallback["b"]);
        Assert.Throws<KeyNotFoundException>(() => withFallback["c"]);
    }

    [Fact]
    public void CombinedListShiftsSecondListPositions()
    {
        var first = new ObservableItemCollection<string> { "a", "b" };
        var second = new ObservableItemCollection<string> { "c" };
        var combined = new CombinedList<string>(first, second);
        var inserted = new List<int>();
        // Records the combined index of each insert.
        combined.ItemInserted += (s, e) => inserted.Add(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
        // d lands at position 1 of second, which is reported as 2+1=3 in the combined list.
        // Inserting z at 0 of first reports 0 and shifts second to start at 3, so d ends at index
        // 4.
        second.Add("d");
        first.Insert(0, "z");
        Assert.Equal(new[] { 3, 0 }, inserted);
        Assert.Equal(new[] { "z", "a", "b", "c", "d" }, combined);
        Assert.Equal(4, combined.IndexOf("d"));
        // The combined view is read-only, so an Add through it throws.
        Assert.Throws<NotSupportedException>(() => combined.Add("x"));
    }

    [Fact]
    public void ObservableDictionaryKeepsItsPairsInOrder()
    {
        var dict = new MIEKHPJMFGABDKBJMFGFFCBEAGIMDMLCEEGG<string, int>();
        dict["a"] = 1;
        // The pair view taken here still reflects later changes: b is added and then removed, and
        // a changes to 3.
        var pairs = dict.GNKODNEHGHANALAONECEIPJDGLGBCINHBLKI();
        dict["b"] = 2;
        dict["a"] = 3;
        dict.Remove("b");
        Assert.Equal(new[] { "a=3" }, pairs.Select(p => p.Key + "=" + p.Value));
    }

    /// <summary>
    /// Queues posted work instead of running it, so the test decides when that work runs.
    /// </summary>
    private class QueueContext : System.Threading.SynchronizationContext
    {
        public readonly List<Action> Posted = new List<Action>();
        public override void Post(System.Threading.SendOrPostCallback d, object state) { Posted.Add(() => d(state)); }
    }

    [Fact]
    public void DispatcherHoldsQueuedWorkWhileSuspended()
    {
        var queue = new QueueContext();
        var previous = System.Threading.SynchronizationContext.Current;
        System.Threading.SynchronizationContext.SetSynchronizationContext(queue);
        try
        {
            var dispatcher = new UpdateDispatcher();
            var runs = new List<string>();
            // Invoke runs its action without posting, since the queue is still empty at the check
            // below.
            dispatcher.Invoke(() => runs.Add("now"));
            dispatcher.Suspend();
            dispatcher.BeginInvoke(() => runs.Add("queued"));
            // While the dispatcher is suspended, BeginInvoke posts nothing.
            Assert.Empty(queue.Posted);
            // Resume passes the held work to the context, and the test then runs it by hand.
            dispatcher.Resume();
            queue.Posted.ForEach(a => a());
            Assert.Equal(new[] { "now", "queued" }, runs);
        }
        finally
        {
            // Restores the thread's earlier context so later code on this thread is unaffected.
            System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
        }
    }

    [Fact]
    public void ZipImageNamesSortByTheirNumbers()
    {
        var names = new object[] { "img10.png", "IMG2.png", "img1.png", "a", "img02b.png" };
        // The expected order sorts names by their numbers, ignoring case and leading zeros, with
        // the number-less "a" first and IMG2.png before img02b.png.
        var sorted = names.OrderBy(n => n, new NCBAFPAPFLCKKKNGAPFLGMDAKLIGOIPKFGKF()).ToArray();
        Assert.Equal(new object[] { "a", "img1.png", "IMG2.png", "img02b.png", "img10.png" }, sorted);
    }

    [Fact]
    public void PresentersGetAFreshBindingContextFromTheContainer()
    {
        using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
        {
            var container = bootstrapper.Container;
            var context = Unity.UnityContainerExtensions.Resolve<KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC>(container);
            Assert.IsType<MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC>(context);
            // Two resolves return distinct contexts, so each presenter gets its own.
            Assert.NotSame(context, Unity.UnityContainerExtensions.Resolve<KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC>(container));
        }
    }

    [Fact]
    public void OwnerExpressionsMustBeMemberChainsOfTheOwner()
    {
        var builder = new BindingExpressionBuilder();
        var node = new Node { Inner = new Node { Text = "x" } };
        // A member chain on the owner compiles to a parameterless getter bound to node.
        Assert.Equal("x", builder.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<Node, string>(n => n.Inner.Text, node).Compile()());
        // A method call, or an expression that does not read the owner, is rejected with
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => builder.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<Node, string>(n => n.ToString(), node));
        Assert.Throws<InvalidOperationException>(() => builder.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<Node, int>(n => "abc".Length, node));
    }
}
