// Stand-in for the Facebook SDK, which no registry serves: src/ only names its namespace in a
// using directive.
namespace Facebook.Unity
{
}
