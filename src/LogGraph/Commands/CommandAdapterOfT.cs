/*
 * Typed form of CommandAdapter. It takes the wrapped command in its constructor and keeps it as T,
 * so callers can reach the concrete command through Command while the base class forwards
 * execution and state.
 */
using Fennoro.Log.Graph;
using System;
using System.Runtime.CompilerServices;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using CommandBase = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase;
using ISelectableCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
using ICommandAdapter = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL;
using ICommandItem = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA;

namespace LogGraph.Commands

{
    public class CommandAdapter<T> : CommandAdapter, ISelectableCommand, JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T>, IAppCommand, ICommandItem
        where T : class
    {
        private readonly T command;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandAdapter(T command)
        {
            ModuleGuard.Default.Verify();

            if (command == null)
            {
                throw new ArgumentNullException();
            }
            // The cast through object compiles for any reference type T, but it throws
            // InvalidCastException at run time if command does not implement IAppCommand. The
            // typed field is assigned only after Initialize succeeds.
            Initialize((IAppCommand)(object)command);
            this.command = command;
        }

        public T Command
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return command;
            }
        }
    }
}
