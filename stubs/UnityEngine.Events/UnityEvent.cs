// Stand-in for UnityEngine.Events: the delegate that SceneManager.sceneLoaded takes. Not Unity.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}
