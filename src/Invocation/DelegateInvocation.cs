/*
 * Stores a delegate with its arguments so the call can be made later, with the arguments bound
 * only at run time.
 */
namespace Invocation {
    public struct DelegateInvocation {
        public System.Delegate Method;
        public object[] Arguments;

        public DelegateInvocation(System.Delegate method, params object[] arguments) {
            Method = method;
            Arguments = arguments;
        }

        public void Invoke() {
            // Arguments are matched to the delegate's parameters only here, so a wrong count or
            // type fails when Invoke runs, not at construction.
            Method.DynamicInvoke(Arguments);
        }
    }
}
