namespace EasyFNSearch
{
    /// <summary>
    /// Software operation data recording
    /// </summary>
    enum ConfigName
    {
        /// <summary>
        /// Names are persisted settings keys, so renaming or reordering a member changes what is
        /// read back from data saved by an earlier session.
        /// </summary>
        appVersion,                 //Current program version
        /// <summary>
        /// Location and Size pairs per form are kept as separate keys so either can be restored on
        /// its own.
        /// </summary>
        thisLocation,               //Main form position
        thisSize,                   //Main form size
        FormErrorListLocation,      //Error list form position
        FormErrorListSize,          //Error list form size
        /// <summary>
        /// Only a location is stored for the filter form, with no matching size key.
        /// </summary>
        FormOptionLocation,         //Filter form position
        FormMoveGroupLocation,      //Group Relocation form position
        FormMoveGroupSize,          //Group Relocation form size
        FormUsageLocation,          //Usage form position
        FormUsageSize,              //Usage form size
        FormAboutLocation,          //Version form position
        FormAboutSize,              //Version form size
        /// <summary>
        /// Holds the remembered list of file name words, not just the current text.
        /// </summary>
        comboBoxStrItems,           //List of words for File Name
        comboBoxModeSelectedIndex,  //File Name option
        /// <summary>
        /// One flag covers both choices: checked means AND, unchecked means OR.
        /// </summary>
        radioButtonWordANDChecked,  //Case search option (AND, OR)
        checkBoxFolderPathChecked,  //Order search option                
        comboBoxSizeUnitSelectedIndex,  //Size unit (Byte, KB, MB, GB)
        comboBoxConditionSelectedIndex, //Size option
        comboBoxRangeUnitSelectedIndex, //Range unit (Byte, KB, MB, GB)
        comboBoxDateModeSelectedIndex,  //Number of days unit (day, month, year)
        comboBoxDateConditionSelectedIndex, //Number of days option
        comboBoxGroupNameSelectedIndex,     //Currently selected Group name
        /// <summary>
        /// Column width keys hold a width for every column of the list, so they depend on the
        /// column count.
        /// </summary>
        listViewResultColumnsWidth, //Search Results column width
        listViewFolderColumnsWidth, //Search folder column width
        listViewErrorColumnsWidth,  //Error list column width
        listViewGroupNameColumnsWidth,  //Group Name column width
        searchSubFolder,            //Search sub folder
        searchHiddenFile_Folder,    //Search hidden file and folder
        searchSystemFile_Folder,    //Search system file and folder
        caseSensitive,              //Case sensitive
        searchReparsePoint,         //Search for reparse points                
        searchFileNameFullPath,     //Search file name full path
        monitorClipboard,           //In monitoring mode automatically get the path or file name from the clipboard
        /// <summary>
        /// Holds a regular expression used to exclude clipboard text while monitoring.
        /// </summary>
        monitorExcludeRegex,        //Exclude filter regular expression
        ext,                        //Specify extension
        saveCSV_Folder,             //Save CSV folder
        /// <summary>
        /// Exactly fifty numbered slots, 0 to 49, so at most fifty group names can be stored.
        /// </summary>
        comboBoxGroupNameItems0,    //List of stored Group name
        comboBoxGroupNameItems1,
        comboBoxGroupNameItems2,
        comboBoxGroupNameItems3,
        comboBoxGroupNameItems4,
        comboBoxGroupNameItems5,
        comboBoxGroupNameItems6,
        comboBoxGroupNameItems7,
        comboBoxGroupNameItems8,
        comboBoxGroupNameItems9,
        comboBoxGroupNameItems10,
        comboBoxGroupNameItems11,
        comboBoxGroupNameItems12,
        comboBoxGroupNameItems13,
        comboBoxGroupNameItems14,
        comboBoxGroupNameItems15,
        comboBoxGroupNameItems16,
        comboBoxGroupNameItems17,
        comboBoxGroupNameItems18,
        comboBoxGroupNameItems19,
        comboBoxGroupNameItems20,
        comboBoxGroupNameItems21,
        comboBoxGroupNameItems22,
        comboBoxGroupNameItems23,
        comboBoxGroupNameItems24,
        comboBoxGroupNameItems25,
        comboBoxGroupNameItems26,
        comboBoxGroupNameItems27,
        comboBoxGroupNameItems28,
        comboBoxGroupNameItems29,
        comboBoxGroupNameItems30,
        comboBoxGroupNameItems31,
        comboBoxGroupNameItems32,
        comboBoxGroupNameItems33,
        comboBoxGroupNameItems34,
        comboBoxGroupNameItems35,
        comboBoxGroupNameItems36,
        comboBoxGroupNameItems37,
        comboBoxGroupNameItems38,
        comboBoxGroupNameItems39,
        comboBoxGroupNameItems40,
        comboBoxGroupNameItems41,
        comboBoxGroupNameItems42,
        comboBoxGroupNameItems43,
        comboBoxGroupNameItems44,
        comboBoxGroupNameItems45,
        comboBoxGroupNameItems46,
        comboBoxGroupNameItems47,
        comboBoxGroupNameItems48,
        comboBoxGroupNameItems49,
        /// <summary>
        /// Each folderGroupsN key holds the folders of the group named by comboBoxGroupNameItemsN.
        /// Both runs must keep the same count and numbering, so adding a slot means adding one to
        /// each.
        /// </summary>
        folderGroups0,              //Saved search folder
        folderGroups1,
        folderGroups2,
        folderGroups3,
        folderGroups4,
        folderGroups5,
        folderGroups6,
        folderGroups7,
        folderGroups8,
        folderGroups9,
        folderGroups10,
        folderGroups11,
        folderGroups12,
        folderGroups13,
        folderGroups14,
        folderGroups15,
        folderGroups16,
        folderGroups17,
        folderGroups18,
        folderGroups19,
        folderGroups20,
        folderGroups21,
        folderGroups22,
        folderGroups23,
        folderGroups24,
        folderGroups25,
        folderGroups26,
        folderGroups27,
        folderGroups28,
        folderGroups29,
        folderGroups30,
        folderGroups31,
        folderGroups32,
        folderGroups33,
        folderGroups34,
        folderGroups35,
        folderGroups36,
        folderGroups37,
        folderGroups38,
        folderGroups39,
        folderGroups40,
        folderGroups41,
        folderGroups42,
        folderGroups43,
        folderGroups44,
        folderGroups45,
        folderGroups46,
        folderGroups47,
        folderGroups48,
        folderGroups49
    }

    // The result of matching with the file name search format
    enum MatchResult {
        /// <summary>
        /// Default value, so a fresh result counts as untested until a match is actually run.
        /// </summary>
        NotTested,  // Not Tested
        Yes,        // Match
        No          // Mismatch
    }
}
