/*
 * Declares a delegate with the standard sender-plus-arguments shape for graph events.
 */
namespace MELTALIO
{
    public delegate void GraphEventHandler(object sender, MCFBLCBIPHNDIODDCDDJPMNHCOKEPLNJKIAJ e);
}
