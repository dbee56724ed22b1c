namespace EasyFNSearch
{
    /// <summary>
    /// INF file information read status
    /// </summary>
    enum InfState
    {
        /// <summary>
        /// Old is the first member, so the default state counts as not yet updated this session.
        /// </summary>
        Old,                //Forms were opened by previous software operations. Not updated.
        /// <summary>
        /// A form in this state has its stored information marked unusable.
        /// </summary>
        NewAndFailure,      //While reading the current software version of the form, a problem occurs and you can not use it.
        NewAndSuccess,      //Forms opened with current software operation
        New                 //New settings file; items that may be missing count as read
    }
}
