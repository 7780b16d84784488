/*
 * Holds a serializable circle as a 2D centre and radius, which can be built empty, copied or set
 * directly.
 */
using UnityEngine;
using System;

[Serializable]
public class Circle
{
	public Vector2 position;
	public float radius;

	public Circle()
	{
	}

	public Circle(Circle _other)
	{
		// Vector2 is a struct, so this copy's position stays independent of the source circle's.
		position = _other.position;
		radius = _other.radius;
	}

	public Circle(Vector2 _position, float _radius)
	{
		position = _position;
		radius = _radius;
	}
}
