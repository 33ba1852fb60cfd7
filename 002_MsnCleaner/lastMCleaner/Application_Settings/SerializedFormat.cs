/*
 * Lists the two serialization formats a caller can choose between.
 */
namespace Application_Settings
{
    public enum SerializedFormat
    {
        /// <summary>
        /// Binary is first, so it is the default value.
        /// </summary>
        Binary,
        Document,
    }
}
