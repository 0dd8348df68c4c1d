/*
 * Stand-in for DOTween (DG.Tweening): Gameplay.StationTaps.cs imports the namespace and uses nothing of it.
 */
namespace DG.Tweening { }
