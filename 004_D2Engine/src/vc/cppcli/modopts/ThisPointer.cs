/*
 * Declares an empty internal class with no members.
 */
namespace vc.cppcli.modopts;

internal class ThisPointer
{
}
