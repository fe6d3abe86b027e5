/*
 * Adds a new image to the graph held by a context, and shows up as a command with a caption. The
 * context is set by the chained HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI call, and until then
 * CanExecute is false and Execute does nothing. Execute goes ahead only when the graph implements
 * IImageEditor.
 */
using System.Runtime.CompilerServices;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using MELTALIO;
    using EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL;


    public class IFPNJIEDFJPDDLOGJEDAHMDPIMIAAOHIBCLN : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private MELTALIO.IGraphContext _context;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFPNJIEDFJPDDLOGJEDAHMDPIMIAAOHIBCLN()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFPNJIEDFJPDDLOGJEDAHMDPIMIAAOHIBCLN HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(MELTALIO.IGraphContext context)
        {
            _context = context;
            return this;
        }

        public override string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83566); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            if (_context == null) return;
            var imageOwner =
                _context.GetGraph() as IImageEditor;
            if (imageOwner == null) return;
            // Unlike removal, AddNewImage takes no argument, so Execute reads nothing from the
            // context beyond the graph.
            imageOwner.AddNewImage();
        }

        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the same test Execute makes, so a command reported as executable reaches
                // AddNewImage.
                return _context != null && _context.GetGraph() is IImageEditor;
            }
        }
    }
}
