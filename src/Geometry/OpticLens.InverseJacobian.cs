namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// OpticLens mathematical model representation
    /// </summary>
    public partial class OpticLens
    {
        /// <summary>
        /// Inverse of the Jacobian of the X and Y exit angle at an entrance angle, as used by the
        /// Newton iteration of <see cref="EntranceAngle"/>.
        /// </summary>
        /// <param name="entrance">Entrance angle at which the Jacobian is taken.</param>
        /// <param name="epsilon">Step of the finite differences.</param>
        /// <returns>The 2x2 inverse Jacobian, indexed [entrance component, exit component].</returns>
        private double[,] InverseJacobian(BiVector3D entrance, double epsilon)
        {
            // One-sided forward differences cost two extra ExitAngle calls per Jacobian.
            BiVector3D exit = this.ExitAngle(entrance);
            BiVector3D exitByX = (this.ExitAngle(entrance + new BiVector3D(epsilon, 0.0, 0.0)) - exit) / epsilon;
            BiVector3D exitByY = (this.ExitAngle(entrance + new BiVector3D(0.0, epsilon, 0.0)) - exit) / epsilon;
            // Closed-form 2x2 inverse. For example, magnification 2 with no distortion gives
            // columns (2,0) and (0,2), determinant 4 and 0.5 on the diagonal. A zero determinant
            // makes every entry infinite or NaN.
            double determinant = (exitByX.X * exitByY.Y) - (exitByY.X * exitByX.Y);

            return new double[,]
            {
                { exitByY.Y / determinant, -exitByY.X / determinant },
                { -exitByX.Y / determinant, exitByX.X / determinant }
            };
        }
    }
}
