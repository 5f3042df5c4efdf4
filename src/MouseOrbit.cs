using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
// Place the script in the Camera-Control group in the component menu
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit
{
}
