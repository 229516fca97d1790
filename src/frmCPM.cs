using System.Windows.Forms;
using DMSEmuFW;
using SourceGrid2;
using SourceLibrary;
using SourceLib;
using DataManagerLibrary;
using FileManagement;
using TORNEVAN;
namespace TORNEVAN
{
    public enum SortOnField
    {
        /// <summary>
        /// Only StartTime is given a value, so EndTime is 1.
        /// </summary>
        StartTime = 0,
        EndTime
    }

    public enum PtnGrd
    {
        Slno = 0,
        Name,
        Comment,
        EditLink
    }

    public enum PtnEditGrd
    {
        /// <summary>
        /// Each member's value is its grid column index, so reordering members moves the columns.
        /// </summary>
        stepNo = 0,
        startTime,
        endTime,
        activation,
        replayCount,
        repeatInterval,
        shuffle,
        storeEndTime,
        arrObjectRef,
        overlap
    }

	internal enum PLFields
	{ 
		Id	= 0,
		Name,
		Volume,
		BlankTime,	
		EditLnk		
	}

	internal enum CMPLEditFields
	{ 
		/// <summary>
		/// Same columns as BGMPLEditFields, but kept as a separate type.
		/// </summary>
		Id	= 0,
		FileNo,		
		Volume,
		Blank		
	}

	internal enum BGMPLEditFields
	{ 
		Id	= 0,
		FileNo,		
		Volume,
		Blank		
	}
}
