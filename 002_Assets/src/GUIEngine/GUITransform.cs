/*
 * Holds one GUI element's 2D placement and tint, which are position, origin, angle, scale, colour,
 * alpha, depth and layer, and keeps one dirty flag per value. Property setters raise the matching
 * flag, `Clean` lowers every flag, and `Dirtify` raises them all. `Combine` and the two-argument
 * constructor merge two transforms into one, and the merged result carries the union of both
 * inputs' dirty flags. A static queue lets instances be reused: `Acquire` takes one from the queue
 * and `Release` puts one back.
 */
namespace GUIEngine
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class GUITransform
    {
        public Vector2 m_position;

        public Vector2 m_origin;

        public float m_angle;

        public Vector2 m_scale;

        public Color m_colour;

        public float m_alpha;

        public float m_depth;

        public GUILayer m_layer;

        /// <summary>
        /// Only the property setters, `Dirtify`, the copy and combine paths, and `Reset` raise
        /// these flags; writing the public `m_` fields directly leaves them unchanged.
        /// </summary>
        public bool alphaDirty;

        public bool colourDirty;

        public bool layerDirty;

        public bool depthDirty;

        public bool angleDirty;

        public bool positionDirty;

        public bool originDirty;

        public bool scaleDirty;

        /// <summary>
        /// Static, so every caller shares one queue. `Acquire` dequeues from it, `Release` enqueues
        /// into it, and `ClearCache` empties it.
        /// </summary>
        private static Queue<GUITransform> unusedTransforms = new Queue<GUITransform>();

        /// <summary>
        /// Starts as a neutral transform: zero offset, angle and depth; unit scale; opaque white
        /// colour; full alpha; layer `Bottom`. All flags are raised so a first reader treats every
        /// value as changed.
        /// </summary>
        public GUITransform()
        {
            this.m_position.x = this.m_position.y = this.m_origin.x = this.m_origin.y = this.m_angle = this.m_depth = 0f;
            this.m_alpha = this.m_scale.x = this.m_scale.y = this.m_colour.r = this.m_colour.g = this.m_colour.b = this.m_colour.a = 1f;
            this.m_layer = GUILayer.Bottom;
            this.Dirtify();
        }

        /// <summary>
        /// Copies every value and every dirty flag exactly, so the new instance counts as dirty
        /// wherever `other` does.
        /// </summary>
        public GUITransform(GUITransform other)
        {
            this.m_position.x = other.m_position.x;
            this.m_position.y = other.m_position.y;
            this.m_origin.x = other.m_origin.x;
            this.m_origin.y = other.m_origin.y;
            this.m_angle = other.m_angle;
            this.m_scale.x = other.m_scale.x;
            this.m_scale.y = other.m_scale.y;
            this.m_colour.r = other.m_colour.r;
            this.m_colour.g = other.m_colour.g;
            this.m_colour.b = other.m_colour.b;
            this.m_colour.a = other.m_colour.a;
            this.m_alpha = other.m_alpha;
            this.m_depth = other.m_depth;
            this.m_layer = other.m_layer;
            this.CopyDirtyFlags(other);
        }

        /// <summary>
        /// Builds the merged transform directly. The bool flags start false, so the two ORs leave
        /// exactly the union of both inputs' flags.
        /// </summary>
        public GUITransform(GUITransform _t2, GUITransform _t1)
        {
            this.m_position.x = _t2.m_position.x + _t1.m_position.x;
            this.m_position.y = _t2.m_position.y + _t1.m_position.y;
            this.m_origin.x = _t2.m_origin.x + _t1.m_origin.x;
            this.m_origin.y = _t2.m_origin.y + _t1.m_origin.y;
            this.m_angle = _t1.m_angle + _t2.m_angle;
            this.m_scale.x = _t2.m_scale.x * _t1.m_scale.x;
            this.m_scale.y = _t2.m_scale.y * _t1.m_scale.y;
            this.m_colour.r = _t1.m_colour.r * _t2.m_colour.r;
            this.m_colour.g = _t1.m_colour.g * _t2.m_colour.g;
            this.m_colour.b = _t1.m_colour.b * _t2.m_colour.b;
            this.m_colour.a = _t1.m_colour.a * _t2.m_colour.a;
            this.m_alpha = _t2.m_alpha * _t1.m_alpha;
            // The summed depth is clamped to at least 1, so two depths of 0 give 1, while 3 and 2
            // give 5.
            this.m_depth = Mathf.Max(_t2.m_depth + _t1.m_depth, 1f);
            // The layer with the higher enum value wins.
            this.m_layer = (GUILayer)Math.Max((int)_t2.m_layer, (int)_t1.m_layer);
            this.OrDirtyFlags(_t2);
            this.OrDirtyFlags(_t1);
        }

        /// <summary>
        /// Whether the instance is new or reused, `Reset` runs on it, so the caller always receives
        /// default values with all flags raised.
        /// </summary>
        public static GUITransform Acquire()
        {
            GUITransform returnTransform;
            if (0 == unusedTransforms.Count)
            {
                returnTransform = new GUITransform();
            }
            else
            {
                returnTransform = unusedTransforms.Dequeue();
            }

            returnTransform.Reset();

            return returnTransform;
        }

        /// <summary>
        /// Does no resetting here; a released instance keeps its values until `Acquire` resets it.
        /// </summary>
        public static void Release(GUITransform transform)
        {
            unusedTransforms.Enqueue(transform);
        }

        public static void ClearCache()
        {
            unusedTransforms.Clear();
        }

        /// <summary>
        /// `Vector2` is a struct, so the getter returns a copy. Changing that copy's `x` does not
        /// touch the transform or raise `positionDirty`; assign a whole new value through the
        /// setter instead.
        /// </summary>
        public Vector2 Position
        {
            get { return this.m_position; }
            
            set { this.m_position = value; this.positionDirty = true; }
        }

        public Vector2 Origin
        {
            get { return this.m_origin; }
            set { this.m_origin = value; this.originDirty = true; }
        }

        public float Angle
        {
            get { return this.m_angle; }
            set { this.m_angle = value; this.angleDirty = true; }
        }

        public Vector2 Scale
        {
            get { return this.m_scale; }
            set { this.m_scale = value; this.scaleDirty = true; }
        }

        public Color Colour
        {
            get { return this.m_colour; }
            set { this.m_colour = value; this.colourDirty = true; }
        }

        public float Alpha
        {
            get { return this.m_alpha; }
            set { this.m_alpha = value; this.alphaDirty = true; }
        }

        public float Depth
        {
            get { return this.m_depth; }
            set { this.m_depth = value; this.depthDirty = true; }
        }

        public GUILayer Layer
        {
            get { return this.m_layer; }
            set { this.m_layer = value; this.layerDirty = true; }
        }

        /// <summary>
        /// Non-short-circuit `|` over all eight flags; true when any single value has changed.
        /// </summary>
        public bool IsDirty()
        {
            return this.alphaDirty | this.colourDirty | this.layerDirty | this.depthDirty | this.angleDirty
                 | this.positionDirty | this.originDirty | this.scaleDirty;
        }

        public void CopyDirtyFlags(GUITransform other)
        {
            this.alphaDirty = other.alphaDirty;
            this.colourDirty = other.colourDirty;
            this.layerDirty = other.layerDirty;
            this.depthDirty = other.depthDirty;
            this.angleDirty = other.angleDirty;
            this.positionDirty = other.positionDirty;
            this.originDirty = other.originDirty;
            this.scaleDirty = other.scaleDirty;
        }

        /// <summary>
        /// Can only raise flags, never lower them, so repeated calls accumulate changes from
        /// several sources.
        /// </summary>
        public void OrDirtyFlags(GUITransform other)
        {
            this.alphaDirty |= other.alphaDirty;
            this.colourDirty |= other.colourDirty;
            this.layerDirty |= other.layerDirty;
            this.depthDirty |= other.depthDirty;
            this.angleDirty |= other.angleDirty;
            this.positionDirty |= other.positionDirty;
            this.originDirty |= other.originDirty;
            this.scaleDirty |= other.scaleDirty;
        }

        public void Dirtify()
        {
            this.alphaDirty
                = this.colourDirty
                = this.layerDirty
                = this.depthDirty
                = this.angleDirty
                = this.positionDirty
                = this.originDirty
                = this.scaleDirty
                = true;
        }

        /// <summary>
        /// Lowers every flag and leaves the stored values untouched.
        /// </summary>
        public void Clean()
        {
            this.alphaDirty
                = this.colourDirty
                = this.layerDirty
                = this.depthDirty
                = this.angleDirty
                = this.positionDirty
                = this.originDirty
                = this.scaleDirty
                = false;
        }

        /// <summary>
        /// Merges `_t2` and `_t1` into `result`. Positions, origins and angles add; scale, colour
        /// and alpha multiply; depth and layer follow the constructor's rules. For example,
        /// positions (10,5) and (2,3) give (12,8), and scales 2 and 0.5 give 1. `result` keeps any
        /// flags it already had, so call `Clean` on it first if only the inputs' changes should
        /// show.
        /// </summary>
        public static void Combine(GUITransform result, GUITransform _t2, GUITransform _t1)
        {
            result.m_position.x = _t2.m_position.x + _t1.m_position.x;
            result.m_position.y = _t2.m_position.y + _t1.m_position.y;
            result.m_origin.x = _t2.m_origin.x + _t1.m_origin.x;
            result.m_origin.y = _t2.m_origin.y + _t1.m_origin.y;
            result.m_angle = _t1.m_angle + _t2.m_angle;
            result.m_scale.x = _t2.m_scale.x * _t1.m_scale.x;
            result.m_scale.y = _t2.m_scale.y * _t1.m_scale.y;
            result.m_colour.r = _t1.m_colour.r * _t2.m_colour.r;
            result.m_colour.g = _t1.m_colour.g * _t2.m_colour.g;
            result.m_colour.b = _t1.m_colour.b * _t2.m_colour.b;
            result.m_colour.a = _t1.m_colour.a * _t2.m_colour.a;
            result.m_alpha = _t2.m_alpha * _t1.m_alpha;
            result.m_depth = Mathf.Max(_t2.m_depth + _t1.m_depth, 1f);
            result.m_layer = (GUILayer)Math.Max((int)_t2.m_layer, (int)_t1.m_layer);
            result.OrDirtyFlags(_t2);
            result.OrDirtyFlags(_t1);
        }

        /// <summary>
        /// Same field-by-field copy as the copy constructor, but into an existing instance. Its
        /// dirty flags are overwritten, not merged.
        /// </summary>
        public void Copy(GUITransform other)
        {
            this.m_position.x = other.m_position.x;
            this.m_position.y = other.m_position.y;
            this.m_origin.x = other.m_origin.x;
            this.m_origin.y = other.m_origin.y;
            this.m_angle = other.m_angle;
            this.m_scale.x = other.m_scale.x;
            this.m_scale.y = other.m_scale.y;
            this.m_colour.r = other.m_colour.r;
            this.m_colour.g = other.m_colour.g;
            this.m_colour.b = other.m_colour.b;
            this.m_colour.a = other.m_colour.a;
            this.m_alpha = other.m_alpha;
            this.m_depth = other.m_depth;
            this.m_layer = other.m_layer;
            this.CopyDirtyFlags(other);
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor, so a pooled instance matches a
        /// newly built one.
        /// </summary>
        public void Reset()
        {
            this.m_position.x = this.m_position.y = this.m_origin.x = this.m_origin.y = this.m_angle = this.m_depth = 0f;
            this.m_alpha = this.m_scale.x = this.m_scale.y = this.m_colour.r = this.m_colour.g = this.m_colour.b = this.m_colour.a = 1f;
            this.m_layer = GUILayer.Bottom;
            this.Dirtify();
        }
    }
}
