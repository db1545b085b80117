/// <summary>Callback handing over a texture, e.g. a block picture taken by GameMapManager.</summary>
public delegate void CallbackTexture(UnityEngine.Texture texture);
