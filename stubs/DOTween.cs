/*
 * Stand-in for DOTween (DG.Tweening): Gameplay.3.cs imports the namespace and uses nothing of it.
 */
namespace DG.Tweening { }
