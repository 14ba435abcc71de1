// UnityEngine.UI and UnityEngine.Events: scripts import them and use nothing of them.
namespace UnityEngine.UI
{
}

namespace UnityEngine.Events
{
}
