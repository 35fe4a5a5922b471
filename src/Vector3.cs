/*
 * Mutable double triple that holds the unnormalized direction from Face.GetOrientation. Components
 * default to zero, and ToString prints all three.
 */
namespace Cubemap
{
    public sealed class Vector3
    {
        public double x
        {
            get;
            set;
        }

        public double y
        {
            get;
            set;
        }

        public double z
        {
            get;
            set;
        }

        public sealed override string ToString()
        {
            return string.Format("{{x: {0}, y: {1}, z:{2}}}", x, y, z);
        }
    }

}
