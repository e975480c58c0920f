// Stand-in for the engine's standard-assets image effect NoiseAndGrain, which the race switches on
// and off on the main camera. A plain component: the effect is not drawn here.
using UnityEngine;

public class NoiseAndGrain : MonoBehaviour
{
}
