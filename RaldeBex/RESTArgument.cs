/*
 * Internal name and value pair for a REST argument, both kept in private fields.
 */
namespace RaldeBex
{
    internal class RESTArgument
    {
        private string Name;
        private string Value;
    }
}
