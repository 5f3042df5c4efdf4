using System;
using UnityEngine;

[Serializable]
// Place the script in the Camera-Control group in the component menu
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit
{
}
