// Stand-in for the Boo language runtime, which no registry serves. The game's files only import
// Boo.Lang and name Boo.Lang.Runtime.TypeReference in a using alias.
namespace Boo.Lang.Runtime
{
    public class TypeReference
    {
    }
}
