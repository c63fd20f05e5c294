public enum BALL_TYPE
{
	// A legal delivery; InGamecontroller counts every entry other than NO_BALL and WIDE_BALL as
	// a good ball.
	GOOD_BALL,
	NO_BALL,
	WIDE_BALL
}
