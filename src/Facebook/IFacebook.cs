/*
 * Declares callback delegate types taking no argument or one typed value.
 */
namespace Facebook
{
	public delegate void Callback();
	public delegate void Callback<T>(T value);
}
