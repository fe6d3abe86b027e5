/*
 * Removes an image from the graph held by a context and shows up as a command with a caption. The
 * context is set by HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI after construction, which returns the
 * same instance so the calls can be chained. Until a context is set, CanExecute is false and
 * Execute does nothing.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using MELTALIO;
    using EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL;

    using System.Runtime.CompilerServices;

    public class BMLIJFJJACMDHGCKNMHBPJJHFDCLPLCIJNIL : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private MELTALIO.IGraphContext _context;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BMLIJFJJACMDHGCKNMHBPJJHFDCLPLCIJNIL()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BMLIJFJJACMDHGCKNMHBPJJHFDCLPLCIJNIL HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(MELTALIO.IGraphContext context)
        {
            _context = context;
            // Returning this lets construction and setup be written as one expression.
            return this;
        }

        public override string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83596); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            if (_context == null) return;
            var imageOwner =
                _context.GetGraph() as IImageEditor;
            if (imageOwner == null) return;
            // The context's primary value picks which image RemoveImage takes out.
            imageOwner.RemoveImage(_context.GetPrimaryValue());
        }

        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the same test Execute makes, so when CanExecute is true, Execute reaches
                // RemoveImage.
                return _context != null && _context.GetGraph() is IImageEditor;
            }
        }
    }
}
