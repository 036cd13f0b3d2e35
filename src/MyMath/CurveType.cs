/*
 * Selects how a curve is formed: a constant, one of four regressions, or linear, spline or Akima
 * interpolation.
 */
namespace MyMath {
    public enum CurveType {
        Constant,

        LinearRegression,

        QuadraticRegression,

        LinearFractionalRegression,

        QuadraticFractionalRegression,

        LinearInterpolation,

        SplineInterpolation,

        AkimaInterpolation
    }
}
