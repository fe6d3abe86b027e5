/*
 * Builds fluent, reflection-based bindings between properties, fields and binding variables. Each
 * end is wrapped as a ControlBindingEnd holding read, write and watch closures. The chain types
 * only collect ends and options, and nothing is subscribed until ToControl. The one-way chain runs
 * Bind, To, From, an optional conversion or combiner and latch, then ToControl, which subscribes
 * to every source and pushes once. The two-way chain runs BindFrom, From, To, then ToControl,
 * which copies in both directions behind a re-entrancy flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    /// <summary>
    /// The fluent control bindings the print-options dialog is built with: <c>x.Bind(ctx).To(target).From(source)
    /// [.WithConversion(f) | .WithFunc(f)] [.WithUpdateLatch(l)].ToControl()</c> pushes the source into the target now
    /// and on every change; <c>x.BindFrom(ctx).From(source).To(target).ToControl()</c> also writes target changes back.
    /// A source or target is a property (<c>() => P</c> of any object, <c>x => x.P</c> of the bound object) or a binding
    /// variable; changes are seen through INotifyPropertyChanged or a <c>PChanged</c> event of the property's owner.
    /// </summary>
    public static class ControlBindingExtensions
    {
        public static ControlBinding<T> Bind<T>(this T owner, KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context) where T : class
        {
            return new ControlBinding<T>(owner);
        }

        public static ControlTwoWayBinding<T> BindFrom<T>(this T owner, KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context) where T : class
        {
            return new ControlTwoWayBinding<T>(owner);
        }

        public static T DoForEach<T>(this T item, Action<T> action)
        {
            // Runs the action once on the item itself, not on elements of it, and returns the item
            // so the call can sit inside a fluent chain.
            action(item);
            return item;
        }

        public static IXDAREN.OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> WithItems<T>(this IXDAREN.OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<T> box, IEnumerable<T> items)
        {
            // Appends in the order given without clearing the box first, so calling it twice lists
            // every item twice.
            foreach (T item in items) { box.Items.Add(item); }
            return box;
        }

        /// <summary>
        /// The name of the property the expression reads (<c>x => x.Name</c> gives "Name").
        /// </summary>
        public static string PropertyName<T, TProp>(this Expression<Func<T, TProp>> expression)
        {
            // Convert nodes are stripped first, so a boxed read such as x => (object)x.Count still
            // yields Count. A body that is not a member read throws ArgumentException.
            return ControlBindingEnd.Member(expression.Body).Member.Name;
        }
    }

    /// <summary>
    /// One end of a binding: reads, writes and watches a property or a binding variable.
    /// </summary>
    public class ControlBindingEnd
    {
        /// <summary>
        /// These closures are built once per end; the chain classes call only Read, Write and Watch
        /// and never touch reflection directly.
        /// </summary>
        private readonly Func<object> read;
        private readonly Action<object> write;
        private readonly Action<Action> watch;

        private ControlBindingEnd(Func<object> read, Action<object> write, Action<Action> watch)
        {
            this.read = read;
            this.write = write;
            this.watch = watch;
        }

        public object Read() { return read(); }

        public void Write(object value) { write(value); }

        public void Watch(Action changed) { watch(changed); }

        internal static MemberExpression Member(Expression body)
        {
            // The compiler wraps a member in Convert when its type differs from the lambda's
            // return type, for example an int property in a Func returning object; unwrapping
            // reaches the member. A field read is also a MemberExpression and is accepted.
            while (body is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked)) { body = u.Operand; }
            return body as MemberExpression ?? throw new ArgumentException("The expression must read a property.");
        }

        public static ControlBindingEnd OfProperty(object owner, LambdaExpression expression)
        {
            MemberExpression member = Member(expression.Body);
            // The object holding the property: the bound object for x => x.P, else the value of the
            // expression left of the property (the closure's this or a captured object).
            object holder = expression.Parameters.Count == 1 && member.Expression == expression.Parameters[0]
                ? owner
                : Expression.Lambda(member.Expression).Compile().DynamicInvoke();
            // Exactly one of these is non-null for a property or field, and the read and write
            // closures pick between them on every call.
            PropertyInfo property = member.Member as PropertyInfo;
            FieldInfo field = member.Member as FieldInfo;
            string name = member.Member.Name;
            return new ControlBindingEnd(
                () => property != null ? property.GetValue(holder) : field.GetValue(holder),
                v => { if (property != null) { property.SetValue(holder, v); } else { field.SetValue(holder, v); } },
                changed =>
                {
                    // Both change sources are tried. One is PropertyChanged filtered by the member
                    // name; the other is an EventHandler-typed event named after the member plus
                    // Changed, on the holder's type or one of its interfaces, such as TextChanged
                    // for Text. Where both exist, one change may run the callback twice.
                    if (holder is INotifyPropertyChanged notifying)
                    {
                        notifying.PropertyChanged += (s, e) => { if (e.PropertyName == name) { changed(); } };
                    }
                    EventInfo ev = holder.GetType().GetEvent(name + "Changed")
                        ?? holder.GetType().GetInterfaces().Select(i => i.GetEvent(name + "Changed")).FirstOrDefault(x => x != null);
                    if (ev != null && ev.EventHandlerType == typeof(EventHandler))
                    {
                        ev.AddEventHandler(holder, new EventHandler((s, e) => changed()));
                    }
                });
        }

        public static ControlBindingEnd OfVariable<T>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<T> variable)
        {
            return new ControlBindingEnd(
                () => variable.Value,
                v => ((KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T>)variable).SetValue((T)v),
                changed => variable.ValueChanged += (s, e) => changed());
        }
    }

    public class ControlBinding<TOwner> where TOwner : class
    {
        private readonly TOwner owner;

        public ControlBinding(TOwner owner) { this.owner = owner; }

        /// <summary>
        /// The three To overloads take a member of the bound object, a member of any object reached
        /// through a closure, or a binding variable.
        /// </summary>
        public ControlBindingTarget<TOwner, TT> To<TT>(Expression<Func<TOwner, TT>> target)
        {
            return new ControlBindingTarget<TOwner, TT>(owner, ControlBindingEnd.OfProperty(owner, target));
        }

        public ControlBindingTarget<TOwner, TT> To<TT>(Expression<Func<TT>> target)
        {
            return new ControlBindingTarget<TOwner, TT>(owner, ControlBindingEnd.OfProperty(owner, target));
        }

        public ControlBindingTarget<TOwner, TT> To<TT>(COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<TT> target)
        {
            return new ControlBindingTarget<TOwner, TT>(owner, ControlBindingEnd.OfVariable(target));
        }
    }

    public class ControlBindingTarget<TOwner, TT> where TOwner : class
    {
        private readonly TOwner owner;
        private readonly ControlBindingEnd target;

        public ControlBindingTarget(TOwner owner, ControlBindingEnd target)
        {
            this.owner = owner;
            this.target = target;
        }

        public ControlBindingSource<TOwner, TT, TS> From<TS>(Expression<Func<TS>> source)
        {
            return new ControlBindingSource<TOwner, TT, TS>(owner, target, new[] { ControlBindingEnd.OfProperty(owner, source) });
        }

        public ControlBindingSource<TOwner, TT, TS> From<TS>(Expression<Func<TOwner, TS>> source)
        {
            return new ControlBindingSource<TOwner, TT, TS>(owner, target, new[] { ControlBindingEnd.OfProperty(owner, source) });
        }

        public ControlBindingSource<TOwner, TT, TS> From<TS>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TS> source)
        {
            return new ControlBindingSource<TOwner, TT, TS>(owner, target, new[] { ControlBindingEnd.OfVariable(source) });
        }

        /// <summary>
        /// The two sources are read in the order given, and their values reach WithFunc's combiner
        /// as its first and second argument.
        /// </summary>
        public ControlBindingSource2<TOwner, TT, TA, TB> From<TA, TB>(Expression<Func<TA>> first, Expression<Func<TB>> second)
        {
            return new ControlBindingSource2<TOwner, TT, TA, TB>(owner, target, new[] { ControlBindingEnd.OfProperty(owner, first), ControlBindingEnd.OfProperty(owner, second) });
        }
    }

    /// <summary>
    /// A one-way binding from its sources to its target, set up by ToControl.
    /// </summary>
    public abstract class ControlBindingSourceBase<TOwner, TT> where TOwner : class
    {
        private readonly TOwner owner;
        private readonly ControlBindingEnd target;
        private readonly ControlBindingEnd[] sources;
        /// <summary>
        /// Optional; when it is null at ToControl time, every change pushes directly.
        /// </summary>
        private BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN latch;

        protected ControlBindingSourceBase(TOwner owner, ControlBindingEnd target, ControlBindingEnd[] sources)
        {
            this.owner = owner;
            this.target = target;
            this.sources = sources;
        }

        protected abstract TT Compute(object[] values);

        protected void SetLatch(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN updateLatch) { latch = updateLatch; }

        /// <summary>
        /// Pushes the sources into the target now and on every change; with a latch, an update
        /// is skipped while another binding on the same latch is writing.
        /// </summary>
        public TOwner ToControl()
        {
            // Each push reads every source afresh, so with two sources a change to either
            // recomputes from both current values.
            Action push = () => target.Write(Compute(sources.Select(s => s.Read()).ToArray()));
            // The latch choice is made here, once, so WithUpdateLatch called after ToControl does
            // not add latching to this binding.
            Action update = latch == null ? push : () => latch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => latch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(push));
            foreach (ControlBindingEnd source in sources) { source.Watch(update); }
            // The first update gives the target its value at once, before any source has changed.
            // Calling ToControl again subscribes a second time.
            update();
            return owner;
        }
    }

    public class ControlBindingSource<TOwner, TT, TS> : ControlBindingSourceBase<TOwner, TT> where TOwner : class
    {
        /// <summary>
        /// The default conversion is a plain cast through object, so without WithConversion the
        /// source type must already box as the target type. An int source bound to a string target
        /// throws InvalidCastException at the first push inside ToControl.
        /// </summary>
        private Func<TS, TT> conversion = v => (TT)(object)v;

        public ControlBindingSource(TOwner owner, ControlBindingEnd target, ControlBindingEnd[] sources) : base(owner, target, sources) { }

        /// <summary>
        /// The conversion field is read on every push, so replacing it also changes the pushes that
        /// follow.
        /// </summary>
        public ControlBindingSource<TOwner, TT, TS> WithConversion(Func<TS, TT> convert)
        {
            conversion = convert;
            return this;
        }

        public ControlBindingSource<TOwner, TT, TS> WithUpdateLatch(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN updateLatch)
        {
            SetLatch(updateLatch);
            return this;
        }

        protected override TT Compute(object[] values) { return conversion((TS)values[0]); }
    }

    public class ControlBindingSource2<TOwner, TT, TA, TB> : ControlBindingSourceBase<TOwner, TT> where TOwner : class
    {
        /// <summary>
        /// There is no default, so ToControl before WithFunc fails on the first update with a
        /// NullReferenceException.
        /// </summary>
        private Func<TA, TB, TT> func;

        public ControlBindingSource2(TOwner owner, ControlBindingEnd target, ControlBindingEnd[] sources) : base(owner, target, sources) { }

        public ControlBindingSource2<TOwner, TT, TA, TB> WithFunc(Func<TA, TB, TT> combine)
        {
            func = combine;
            return this;
        }

        protected override TT Compute(object[] values) { return func((TA)values[0], (TB)values[1]); }
    }

    /// <summary>
    /// A two-way binding: the source is pushed into the target now and on change, and the
    /// target's changes are written back into the source.
    /// </summary>
    public class ControlTwoWayBinding<TOwner> where TOwner : class
    {
        private readonly TOwner owner;

        public ControlTwoWayBinding(TOwner owner) { this.owner = owner; }

        public ControlTwoWaySource<TOwner, TS> From<TS>(Expression<Func<TS>> source)
        {
            return new ControlTwoWaySource<TOwner, TS>(owner, ControlBindingEnd.OfProperty(owner, source));
        }
    }

    public class ControlTwoWaySource<TOwner, TS> where TOwner : class
    {
        private readonly TOwner owner;
        private readonly ControlBindingEnd source;
        private ControlBindingEnd target;

        public ControlTwoWaySource(TOwner owner, ControlBindingEnd source)
        {
            this.owner = owner;
            this.source = source;
        }

        public ControlTwoWaySource<TOwner, TS> To(Expression<Func<TOwner, TS>> targetProperty)
        {
            target = ControlBindingEnd.OfProperty(owner, targetProperty);
            return this;
        }

        public TOwner ToControl()
        {
            // A per-binding flag shared by both directions. While one copy writes, the change
            // event that write raises on the other end finds the flag set and returns, so a value
            // does not echo back.
            bool writing = false;
            Action<ControlBindingEnd, ControlBindingEnd> copy = (from, to) =>
            {
                if (writing) { return; }
                writing = true;
                try
                {
                    object value = from.Read();
                    // Equal values are not written, so this write raises no event when the other
                    // end already holds the value. Equality is object Equals on the boxed values.
                    if (!Equals(value, to.Read())) { to.Write(value); }
                }
                finally { writing = false; }
            };
            // To must have been called before this, or target is null and Watch fails with a
            // NullReferenceException.
            source.Watch(() => copy(source, target));
            target.Watch(() => copy(target, source));
            // The source wins at start. For source 5 and target 3, the target becomes 5; later
            // setting the target to 7 copies 7 into the source, and the source's change event is
            // swallowed by the flag.
            copy(source, target);
            return owner;
        }
    }
}
