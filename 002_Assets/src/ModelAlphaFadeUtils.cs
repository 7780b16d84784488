/*
 * Fades a model by writing one white colour with the given alpha to every material on its
 * renderers and its children's renderers. This replaces any RGB tint with white.
 */
using UnityEngine;

public class ModelAlphaFadeUtils
{
	public static void SetModelAlpha(GameObject _object, float _alpha)
	{
		Color color = new Color(1f, 1f, 1f, _alpha);
		Renderer[] componentsInChildren = _object.GetComponentsInChildren<Renderer>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Renderer renderer = componentsInChildren[i];
			for (int j = 0; j < renderer.materials.Length; j++)
			{
				renderer.materials[j].color = color;
			}
		}
	}
}
