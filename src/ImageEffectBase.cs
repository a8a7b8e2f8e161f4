/*
 * Base for camera image effects. It disables itself where effects or the shader are unsupported,
 * and it builds one material from the shader on first use.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	private Material m_Material;

	protected virtual void Start()
	{
		if(!SystemInfo.supportsImageEffects)
		{
			enabled=false;
			return;
		}
		if(!shader || !shader.isSupported)
		{
			enabled=false;
		}
	}

	protected Material material
	{
		get
		{
			if(m_Material == null)
			{
				m_Material=new Material(shader);
				// HideAndDontSave keeps the material out of scenes and saves, so OnDisable must
				// destroy it.
				m_Material.hideFlags=HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}

	protected virtual void OnDisable()
	{
		if(m_Material)
		{
			DestroyImmediate(m_Material);
		}
	}
}
