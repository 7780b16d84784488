// Part of the stand-in for the Unity engine's API, written from what the game calls.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    // Column-major storage, as the engine keeps it: m<row><column>.
    [StructLayout(LayoutKind.Sequential)]
    public struct Matrix4x4
    {
        public float m00;
        public float m10;
        public float m20;
        public float m30;
        public float m01;
        public float m11;
        public float m21;
        public float m31;
        public float m02;
        public float m12;
        public float m22;
        public float m32;
        public float m03;
        public float m13;
        public float m23;
        public float m33;

        public static Matrix4x4 zero { get { return new Matrix4x4(); } }

        public static Matrix4x4 identity
        {
            get
            {
                Matrix4x4 m = new Matrix4x4();
                m.m00 = m.m11 = m.m22 = m.m33 = 1f;
                return m;
            }
        }

        public float this[int row, int column]
        {
            get { return this[row + column * 4]; }
            set { this[row + column * 4] = value; }
        }

        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return m00;
                    case 1: return m10;
                    case 2: return m20;
                    case 3: return m30;
                    case 4: return m01;
                    case 5: return m11;
                    case 6: return m21;
                    case 7: return m31;
                    case 8: return m02;
                    case 9: return m12;
                    case 10: return m22;
                    case 11: return m32;
                    case 12: return m03;
                    case 13: return m13;
                    case 14: return m23;
                    case 15: return m33;
                    default: throw new IndexOutOfRangeException("Invalid matrix index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: m00 = value; break;
                    case 1: m10 = value; break;
                    case 2: m20 = value; break;
                    case 3: m30 = value; break;
                    case 4: m01 = value; break;
                    case 5: m11 = value; break;
                    case 6: m21 = value; break;
                    case 7: m31 = value; break;
                    case 8: m02 = value; break;
                    case 9: m12 = value; break;
                    case 10: m22 = value; break;
                    case 11: m32 = value; break;
                    case 12: m03 = value; break;
                    case 13: m13 = value; break;
                    case 14: m23 = value; break;
                    case 15: m33 = value; break;
                    default: throw new IndexOutOfRangeException("Invalid matrix index!");
                }
            }
        }

        public Vector4 GetColumn(int column)
        {
            return new Vector4(this[0, column], this[1, column], this[2, column], this[3, column]);
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(
                m00 * p.x + m01 * p.y + m02 * p.z + m03,
                m10 * p.x + m11 * p.y + m12 * p.z + m13,
                m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Matrix4x4 m = new Matrix4x4();
            float xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
            float xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
            float wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
            m.m00 = (1f - 2f * (yy + zz)) * s.x;
            m.m10 = 2f * (xy + wz) * s.x;
            m.m20 = 2f * (xz - wy) * s.x;
            m.m01 = 2f * (xy - wz) * s.y;
            m.m11 = (1f - 2f * (xx + zz)) * s.y;
            m.m21 = 2f * (yz + wx) * s.y;
            m.m02 = 2f * (xz + wy) * s.z;
            m.m12 = 2f * (yz - wx) * s.z;
            m.m22 = (1f - 2f * (xx + yy)) * s.z;
            m.m03 = pos.x;
            m.m13 = pos.y;
            m.m23 = pos.z;
            m.m33 = 1f;
            return m;
        }

        public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            this = TRS(pos, q, s);
        }

        // By cofactors; a singular matrix gives the zero matrix.
        public Matrix4x4 inverse
        {
            get
            {
                float s0 = m00 * m11 - m10 * m01;
                float s1 = m00 * m12 - m10 * m02;
                float s2 = m00 * m13 - m10 * m03;
                float s3 = m01 * m12 - m11 * m02;
                float s4 = m01 * m13 - m11 * m03;
                float s5 = m02 * m13 - m12 * m03;
                float c5 = m22 * m33 - m32 * m23;
                float c4 = m21 * m33 - m31 * m23;
                float c3 = m21 * m32 - m31 * m22;
                float c2 = m20 * m33 - m30 * m23;
                float c1 = m20 * m32 - m30 * m22;
                float c0 = m20 * m31 - m30 * m21;
                float det = s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0;
                if (det == 0f)
                {
                    return zero;
                }
                float inv = 1f / det;
                Matrix4x4 r = new Matrix4x4();
                r.m00 = (m11 * c5 - m12 * c4 + m13 * c3) * inv;
                r.m01 = (-m01 * c5 + m02 * c4 - m03 * c3) * inv;
                r.m02 = (m31 * s5 - m32 * s4 + m33 * s3) * inv;
                r.m03 = (-m21 * s5 + m22 * s4 - m23 * s3) * inv;
                r.m10 = (-m10 * c5 + m12 * c2 - m13 * c1) * inv;
                r.m11 = (m00 * c5 - m02 * c2 + m03 * c1) * inv;
                r.m12 = (-m30 * s5 + m32 * s2 - m33 * s1) * inv;
                r.m13 = (m20 * s5 - m22 * s2 + m23 * s1) * inv;
                r.m20 = (m10 * c4 - m11 * c2 + m13 * c0) * inv;
                r.m21 = (-m00 * c4 + m01 * c2 - m03 * c0) * inv;
                r.m22 = (m30 * s4 - m31 * s2 + m33 * s0) * inv;
                r.m23 = (-m20 * s4 + m21 * s2 - m23 * s0) * inv;
                r.m30 = (-m10 * c3 + m11 * c1 - m12 * c0) * inv;
                r.m31 = (m00 * c3 - m01 * c1 + m02 * c0) * inv;
                r.m32 = (-m30 * s3 + m31 * s1 - m32 * s0) * inv;
                r.m33 = (m20 * s3 - m21 * s1 + m22 * s0) * inv;
                return r;
            }
        }

        public static Vector4 operator *(Matrix4x4 m, Vector4 v)
        {
            return new Vector4(
                m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * v.w,
                m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * v.w,
                m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * v.w,
                m.m30 * v.x + m.m31 * v.y + m.m32 * v.z + m.m33 * v.w);
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 r = new Matrix4x4();
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    r[row, col] = a[row, 0] * b[0, col] + a[row, 1] * b[1, col] + a[row, 2] * b[2, col] + a[row, 3] * b[3, col];
                }
            }
            return r;
        }
    }
}
