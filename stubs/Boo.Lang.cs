// Stand-in for the UnityScript runtime that ships with the Unity engine, not its code: TargetEnemyTank
// names these two namespaces and uses nothing from them.
namespace Boo.Lang
{
}

namespace Boo.Lang.Runtime
{
}
