using System;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// OpticLens mathematical model representation
    /// </summary>
    /// <remarks>
    /// This mathematical model is called an <i>Involute</i> lens (also called a <i>post-distorted field</i>)
    /// and is characterized by the computation of angles in both 2-D frames independently. The 3-D vectors used by this
    /// class carry 2-D information using all valid 2-D bivector subspaces of the full 3-D space. The mathematics involved
    /// in computing angles (known as <i>declination</i>) in 2-D independently are the same for each subspace.
    /// <para>
    /// An alternative model was considered and rejected called a <i>Bi-Quaternion</i>. As the camera will image into a 2-D plane
    /// (neglecting the much smaller as yet unused depth of field), only headings are computed. This model
    /// <i>might</i> be more appropriate if the 3rd dimension were of interest (other cameras perhaps used by different products
    /// could be of interest).
    /// </para>
    /// <para>
    /// This mathematical model is intentionally decoupled from the intended configuration mechanism of the rest of the stereo frame
    /// calibration package, as the purpose of this model is to be an accurate algorithmic tool.
    /// </para>
    /// </remarks>
    public partial class OpticLens
    {
        /// <summary>
        /// Value which can be used to look for float equality to zero.
        /// </summary>
        private const double Epsilon = 1e-12;

        /// <summary>
        /// Specifies the type of lens.
        /// </summary>
        private LensType lensType;

        /// <summary>
        /// Lens distortion coefficients.
        /// </summary>
        private double[] lensDistortion = new double[5];

        /// <summary>
        /// DR's and DP's plane location relative to the lens.
        /// </summary>
        private BiVector3D decenteringAngle = new BiVector3D(0.0, 0.0, 0.0);

        /// <summary>
        /// Angular magnification of this lens, which represents the
        /// object size relative to the image size.
        /// </summary>
        private double angularMagnification = 1.0;

        /// <summary>
        /// Construction from a set of calibration data.
        /// </summary>
        /// <param name="lensType">Value specifying the kind of lens - e.g. rectilinear or FTheta.</param>
        /// <param name="lensDistortion">Lens distortion coefficients.</param>
        /// <param name="decenteringAngle">DR's and DP's plane location relative to the lens.</param>
        /// <param name="angularMagnification">Angular magnification of this lens, which represents the
        /// object size relative to the image size.</param>
        public OpticLens(LensType lensType, double[] lensDistortion, BiVector3D decenteringAngle, double angularMagnification)
        {
            // The Z component is expected to be an exact zero.
            if (decenteringAngle.Z != 0.0)
            {
                throw new ArgumentOutOfRangeException("The decentering angle for the Z axis must be 0.");
            }

            // A null array throws NullReferenceException here. ExitAngle reads odd indices from 3
            // upward, so at least four entries are required.
            if (lensDistortion.Length < 4)
            {
                throw new ArgumentOutOfRangeException("The lens distortion parameters are too few.");
            }

            this.lensType = lensType;
            // The array is kept by reference, so later changes by the caller alter this lens. The
            // LensDistortion getter hands out clones.
            this.lensDistortion = lensDistortion;
            this.decenteringAngle = decenteringAngle;
            this.angularMagnification = angularMagnification;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Allows the creation of an object for mere access or update purposes.
        /// </remarks>
        public OpticLens()
        {
        }

        /// <summary>
        /// Test this lens object for validity.
        /// </summary>
        /// <remarks>
        /// Not all combinations of lens type and lens distortion and decentering angle constitute a valid lens.
        /// <para>
        /// Lens Type must not be Unknown.
        /// </para>
        /// <para>
        /// All of the lens distortion and decentering angle components and the angular magnification must be non-NaN.
        /// </para>
        /// </remarks>
        public bool IsValid
        {
            get
            {
                for (int i = 0; i < lensDistortion.Length; ++i)
                {
                    if (double.IsNaN(lensDistortion[i]))
                    {
                        return false;
                    }
                }

                // A default-constructed lens has type Unknown and is therefore invalid. ExitAngle
                // and EntranceAngle then return Invalid.
                return lensType != LensType.Unknown && decenteringAngle.IsValid && !double.IsNaN(angularMagnification);
            }
        }

        /// <summary>
        /// Property which gets the kind of lens of this lens.
        /// </summary>
        public LensType Type => lensType;

        /// <summary>
        /// Property which gets the angular magnification of this lens.
        /// </summary>
        public double AngularMagnification => angularMagnification;

        /// <summary>
        /// Property which gets the lens distortion of this lens.
        /// </summary>
        public double[] LensDistortion => (double[])lensDistortion.Clone();

        /// <summary>
        /// Property which gets the decentering angle of this lens.
        /// </summary>
        public BiVector3D DecenteringAngle => decenteringAngle.Clone();

        /// <summary>
        /// Exit angle function which computes the exit angle of the lens upon knowing the object angle.
        /// </summary>
        /// <param name="objectAngle">An object angle in the object 2-D plane.</param>
        public BiVector3D ExitAngle(BiVector3D objectAngle)
        {
            if (!this.IsValid || !objectAngle.IsValid)
            {
                return BiVector3D.Invalid;
            }

            BiVector3D nondecenteredExit = BiVector3D.Zero;
            double objectAngleMagnitude = objectAngle.Magnitude;
            // h = -|theta|^2/2. For example, magnitude 0.2 gives -0.02.
            double halfNegativeObjectAngleMagnitudeSquared = 0.5 * (-objectAngleMagnitude) * objectAngleMagnitude;

            // First calculate the non-decentered exit angle
            if (!objectAngle.Equals(BiVector3D.Zero))
            {
                switch (lensType)
                {
                    case LensType.Rectilinear:
                        nondecenteredExit = angularMagnification * objectAngle;
                        break;
                    case LensType.FTheta:
                        nondecenteredExit = angularMagnification * Math.Atan(objectAngleMagnitude) * objectAngle.Direction;
                        break;
                    // Reached only for values outside the declared enum, because IsValid has
                    // already rejected Unknown.
                    default:
                        throw new InvalidOperationException("The lens type is invalid for this operation.");
                }
            }

            // Next calculate the distortion of the exit angle
            double distortionAngleMagnitude = 0;
            double exponentN = halfNegativeObjectAngleMagnitudeSquared;
            // Series in h = -|theta|^2/2 using odd indices only: [3]*h + [5]*h^2 + ... Magnitude
            // 0.2 with [3]=1 and [5]=1 gives -0.02 + 0.0004 = -0.0196. Even indices from 4 on are
            // skipped.
            for (int i = 3; i < lensDistortion.Length; i += 2)
            {
                distortionAngleMagnitude += lensDistortion[i] * exponentN;
                exponentN *= halfNegativeObjectAngleMagnitudeSquared;
            }

            // Distortion scales the raw object angle, not the non-decentered exit, so it always
            // lies along the object direction.
            BiVector3D distortedExit = distortionAngleMagnitude * objectAngle;

            // Finally calculate the decentered exit angle
            BiVector3D decenteredExit;
            Spinor3D decenteredRotator;
            // 2 * h equals -|theta|^2, so this term is -|theta|^2 times the decentering angle. An
            // angle of magnitude 0.2 scales it by -0.04.
            decenteredExit = 2.0 * halfNegativeObjectAngleMagnitudeSquared * decenteringAngle;
            // Sandwich product of the object angle around the decentering angle. Its scalar part
            // is required to vanish. Anything beyond double machine epsilon (2^-52) throws instead
            // of being silently dropped.
            decenteredRotator = objectAngle & decenteringAngle & objectAngle;
            if (Math.Abs(decenteredRotator.Scalar) > 2.220446049250313e-16)
            {
                throw new InvalidOperationException("Decentering angle math error.");
            }

            BiVector3D rotatedExit = decenteredRotator.BiVector;

            return nondecenteredExit + distortedExit + decenteredExit + rotatedExit;
        }

        /// <summary>
        /// Entrance angle function
        /// </summary>
        /// <param name="imageAngle">image angle</param>
        public BiVector3D EntranceAngle(BiVector3D imageAngle)
        {
            if (!this.IsValid || !imageAngle.IsValid)
            {
                return BiVector3D.Invalid;
            }

            // There are other special cases, but they
            // are resolved in the iteration below. This
            // is a performance optimization.
            if (imageAngle.Equals(BiVector3D.Zero))
            {
                return BiVector3D.Zero;
            }

            double imageAngleMagnitude = imageAngle.Magnitude;

            BiVector3D imageAngleDirection = imageAngle.Direction;

            BiVector3D nondecenteredEntrance;
            // The starting guess inverts only the undistorted, undecentered mapping. Newton
            // iteration corrects for distortion and decentering.
            switch (lensType)
            {
                case LensType.Rectilinear:
                    // A zero magnification yields infinite or NaN components here.
                    nondecenteredEntrance = imageAngle / angularMagnification;
                    break;
                case LensType.FTheta:
                    // Near-zero image angles start from zero so the direction of an almost-zero
                    // vector is never used.
                    if (imageAngleMagnitude <= 2.220446049250313e-16)
                    {
                        nondecenteredEntrance = BiVector3D.Zero;
                    }
                    else
                    {
                        // tan(|image| / m) inverts the m * atan(|theta|) mapping used by
                        // ExitAngle.
                        nondecenteredEntrance =
                            Math.Tan(imageAngleMagnitude / angularMagnification) * imageAngleDirection;
                    }

                    break;
                default:
                    throw new InvalidOperationException("The lens type is undefined.");
            }

            // Normal off-axis lenses with distortion are point mapping functions, and there
            // is no such thing as an inverse function (without an invertible point distribution
            // computed for mapping, which we are not doing in this case). Therefore the only choice
            // is to use an iterative approach to get this right.
            double epsilon = Math.Sqrt(2.220446049250313e-16);
            // The tolerance is relative to the starting guess. A guess of magnitude 0.5 gives
            // about 7.45e-9. A zero guess gives a zero limit, so all 25 iterations run.
            double exitLimit = epsilon * nondecenteredEntrance.Magnitude;

            double[,] inverseJacobian;

            BiVector3D deltaEntrance;
            BiVector3D distance;
            // Capped at 25 Newton steps. If the step never falls below exitLimit, the last iterate
            // is returned with no signal.
            for (int iterateLimit = 0; iterateLimit < 25; ++iterateLimit)
            {
                // The Jacobian is recomputed at every iterate, as in a full Newton step.
                inverseJacobian =
                    this.InverseJacobian(nondecenteredEntrance, epsilon);

                distance = imageAngle - this.ExitAngle(nondecenteredEntrance);

                // Calculate the distortion amount with dimension reduction
                // taking place automatically.
                deltaEntrance = new BiVector3D(
                    (inverseJacobian[0, 0] * distance.X)
                    + (inverseJacobian[0, 1] * distance.Y),
                    (inverseJacobian[1, 0] * distance.X)
                    + (inverseJacobian[1, 1] * distance.Y), 0.0);

                nondecenteredEntrance += deltaEntrance;

                // Tested after the step is applied, so the final small correction is kept in the
                // result.
                if (deltaEntrance.Magnitude < exitLimit)
                {
                    break;
                }
            }

            return nondecenteredEntrance;
        }

        /// <summary>
        /// Determine data equality with another lens object
        /// </summary>
        /// <param name="obj">Object to be compared for data equality (i.e. non-reference equality).</param>
        public override bool Equals(object obj)
        {
            OpticLens other = obj as OpticLens;
            
            if (other == null)
            {
                return false;
            }

            if (!this.decenteringAngle.Equals(other.decenteringAngle))
            {
                return false;
            }

            if (this.lensDistortion.Length != other.lensDistortion.Length)
            {
                return false;
            }

            // Comparison is exact. A NaN coefficient or magnification makes a lens unequal even to
            // itself.
            for (int i = 0; i < this.lensDistortion.Length; ++i)
            {
                if (this.lensDistortion[i] != other.LensDistortion[i])
                {
                    return false;
                }
            }

            if (this.lensType != other.lensType || this.angularMagnification != other.angularMagnification)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get a hash code which roughly represents the data inside of this type.
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same fields as Equals. The array is hashed by contents, so equal
            // coefficient arrays give equal hashes. Sums wrap on overflow in the default unchecked
            // context.
            return this.angularMagnification.GetHashCode() + this.decenteringAngle.GetHashCode()
                                      + ((System.Collections.IStructuralEquatable)this.lensDistortion).GetHashCode(System.Collections.Generic.EqualityComparer<double>.Default)
                                      + this.lensType.GetHashCode();
        }

        /// <summary>
        /// Lens types of interest for declination computation.
        /// </summary>
        /// <remarks>
        ///  We want to use an rectilinear lens, in most cases, and would need another two-dimensional mapping otherwise.
        /// </remarks>
        public enum LensType
        {
            /// <summary>
            /// Lens type is unknown.
            /// </summary>
            Unknown,

            /// <summary>
            /// Function maps angle with tangent in one plane.
            /// </summary>
            Rectilinear,

            /// <summary>
            /// Function maps angle linearly in one plane.
            /// </summary>
            FTheta
        }
    }
}
