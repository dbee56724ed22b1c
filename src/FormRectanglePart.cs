namespace EasyFNSearch
{
    /// <summary>
    /// Rectangle part (location, size) used by GetRectangle
    /// </summary>
    enum FormRectanglePart
    {
        /// <summary>
        /// Chooses which half of a form's stored rectangle GetRectangle deals with.
        /// </summary>
        Location, Size
    }
}
