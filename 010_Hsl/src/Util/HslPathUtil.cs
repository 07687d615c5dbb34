/*
 * Classifies file paths by extension alone, without touching the file system. Each single-format
 * check rejects null, takes the extension with Path.GetExtension, lower-cases it and compares it
 * to one or more fixed strings, so matching ignores case and a path with no extension is always
 * false. The grouping checks (IsThemeFile, IsOldFileType, IsDocumentFileFormat,
 * IsSupportPresentationFileType, IsEnableFontEmbeddingFile) only OR single checks together, so
 * adding a format to a group means adding its predicate to that list.
 */
using System;
using System.IO;

namespace Hsl.Util
{
	/// <summary>
	/// HSLApplication Path Class
	/// </summary>
	public sealed class HslPathUtil
	{
		///
		/// 파일 형식 체크
		///

		// HSD 파일 체크
		public static	bool	IsSlideFile(string filePath)
		{
			// Without this guard Path.GetExtension would return null and the ToLower call below
			// would throw; every single-format check repeats the same guard.
			if (filePath == null)
				return false;

			// GetExtension returns only the last extension with its dot, so "talk.final.SHOW"
			// yields ".SHOW", and a path without one yields an empty string.
			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			// Lower-casing makes the test case-insensitive: ".SHOW" becomes ".show" and matches.
			strExt = strExt.ToLower();
			// Either of two extensions counts as this format.
			if (strExt == ".show" || strExt == ".jdp")
				return true;

			return false;
		}

		// HSC 파일 체크
		public static	bool	IsSlideFilePrev(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;
			
			strExt = strExt.ToLower();			
			// Only ".slide" matches; ".show" and ".jdp" belong to IsSlideFile, so no path is true
			// for both.
			if (strExt == ".slide")
				return true;

			return false;
		}

		// HST 파일 체크
		public static	bool	IsSlideThemeFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			// Only the lower-case form is compared, so "Blue.HTheme" also matches.
			strExt = strExt.ToLower();
			if (strExt == ".htheme")
				return true;

			return false;
		}

		// HSDT 파일 체크
		public static	bool	IsSlideDesignFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// Exact comparison: a path ending in ".hsd" or ".hsdtx" is false here.
			if (strExt == ".hsdt")
				return true;

			return false;
		}

		// PPTX 파일 체크
		public static	bool	IsPowerPointFile(string filePath)
		{
			if (filePath == null)
				return false;
			
			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// Only the exact ".pptx" string matches; ".pptm" or ".ppt" paths are false.
			if (strExt == ".pptx")
				return true;

			return false;
		}

		// THMX 파일 체크
		public static	bool	IsPowerPointThemeFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// This extension, together with ".htheme", is what IsThemeFile accepts.
			if (strExt == ".thmx")
				return true;

			return false;
		}

		// POTX 파일 체크
		public static	bool	IsPowerPointDesignFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".potx" is the design-template counterpart of ".hsdt" in the grouping checks.
			if (strExt == ".potx")
				return true;

			return false;
		}

		// PPSX 파일 체크
		public	static	bool	IsPowerPointShowFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".ppsx" is included in IsEnableFontEmbeddingFile, while ".pps" from
			// IsOldPowerPointShowFile is not.
			if (strExt == ".ppsx")
				return true;

			return false;
		}

		// PPT 파일 체크
		public	static	bool	IsOldPowerPointFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// Compares against the same ".ppt" string as IsPowerPoint2003File, so the two always
			// give the same answer.
			if (strExt == ".ppt")
				return true;

			return false;
		}

		// PPS 파일 체크
		public	static	bool	IsOldPowerPointShowFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".pps" counts as a supported presentation type but is excluded from font embedding.
			if (strExt == ".pps")
				return true;

			return false;
		}

		// Theme
		public	static	bool	IsThemeFile(string filePath)
		{
			if (filePath == null)
				return false;

			// True for either ".htheme" or ".thmx"; both callees repeat the null check, so this
			// guard only returns early.
			return (IsSlideThemeFile(filePath) || IsPowerPointThemeFile(filePath));
		}

		// HPT 파일 체크
		public	static	bool	IsHptFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".hpt" is one of the three extensions IsOldFileType treats as old.
			if (strExt == ".hpt")
				return true;

			return false;
		}

		// PPT(PowerPoint 2003) 파일 체크
		public static	bool	IsPowerPoint2003File(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// Same single extension as IsOldPowerPointFile; IsOldFileType reaches ".ppt" through
			// this method.
			if (strExt == ".ppt")
				return true;

			return false;
		}

		// ODP 파일 체크
		public static	bool	IsOdpFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".odp" is accepted as a supported presentation type and as an old file type, but not
			// for font embedding.
			if (strExt == ".odp")
				return true;

			return false;
		}

		// HSA 파일 체크
		public static bool IsAutoSaveFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".hsa" is accepted by IsDocumentFileFormat but not by IsSupportPresentationFileType.
			if (strExt == ".hsa")
				return true;

			return false;
		}

        // HSA 파일 체크
        public static bool IsAutoSaveFile7x(string filePath)
        {
            if (filePath == null)
                return false;

            string strExt = Path.GetExtension(filePath);
            if (strExt == string.Empty)
                return false;

            strExt = strExt.ToLower();
            // ".ash" is a second auto-save extension, separate from ".hsa"; IsDocumentFileFormat
            // accepts both.
            if (strExt == ".ash")
                return true;

            return false;
        }

		// HSBK 파일 체크
		public static bool IsBackupFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();
			// ".hsbk" backup files count as document files but not as supported presentation
			// types.
			if (strExt == ".hsbk")
				return true;

			return false;
		}

        // HSBK 파일 체크
        public static bool IsBackupFile7x(string filePath)
        {
            if (filePath == null)
                return false;

            string strExt = Path.GetExtension(filePath);
            if (strExt == string.Empty)
                return false;

            strExt = strExt.ToLower();
            // ".bak" is the second backup extension; any path ending in ".bak" passes, whatever
            // produced it.
            if (strExt == ".bak")
                return true;

            return false;
        }

		// PDF 파일 체크
		public static	bool	IsPDFFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			// Uses a separate lowered variable, with the same result as the other checks.
			string ext = strExt.ToLower();
			if (ext == ".pdf")
				return true;

			return false;
		}

		// HWP 파일 체크
		public	static	bool	IsHwpFile(string filePath)
		{
			if (filePath == null)
				return false;

			string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			// Only ".hwp" matches; this format is in none of the grouping checks.
			string ext = strExt.ToLower();
			if (ext == ".hwp")
				return true;

			return false;
		}

		// HCell 파일 체크
		public static bool	IsHCellFile(string filePath)
		{
			if (filePath == null)
				return false;

			string extension = Path.GetExtension(filePath);
			if (extension == string.Empty)
				return false;

			// Only ".cell" matches; this format is in none of the grouping checks.
			extension = extension.ToLower();
			if (extension == ".cell")
			{
				return true;
			}

			return false;
		}

        // 오래된 파일 체크
        public static bool IsOldFileType(string filePath)
        {
            // No null guard is needed because each of the three callees returns false for null;
            // true for ".hpt", ".ppt" or ".odp".
            if (IsHptFile(filePath) || IsPowerPoint2003File(filePath) || IsOdpFile(filePath))
                return true;
            return false;
        }

        ///
        /// Document File Type (All)
        ///

		// 프리젠테이션 포맷 파일인지 체크
		public static	bool	IsDocumentFileFormat(string filePath)
		{
			if (filePath == null)
				return false;

			// OR evaluation stops at the first match, so order only affects cost. Unlike
			// IsSupportPresentationFileType, this list also admits auto-save (".hsa", ".ash") and
			// backup (".hsbk", ".bak") files.
			if ( 	IsSlideFile(filePath)			||	IsSlideFilePrev(filePath)					||
                    IsThemeFile(filePath)			||	IsSlideDesignFile(filePath)					||
                    IsPowerPointFile(filePath)		||	IsPowerPointDesignFile(filePath)			||	
					IsPowerPointShowFile(filePath)	||	IsHptFile(filePath)							||	
					IsOldPowerPointFile(filePath)	||	IsOldPowerPointShowFile(filePath)			||	
					IsOdpFile(filePath)				||	IsAutoSaveFile(filePath)					||
                    IsAutoSaveFile7x(filePath)      ||  IsBackupFile(filePath)                      ||
					IsBackupFile7x(filePath))
            {
				return true;
            }

			return false;
		}

        ///
		/// Support Document File Type (assicioate)
		///

		// 지원하는 프리젠테이션 파일인지 체크
		public static bool IsSupportPresentationFileType(string filePath)
		{
			if (filePath == null)
				return false;

			// The same presentation formats as IsDocumentFileFormat minus auto-save and backup, so
			// "deck.bak" is a document file but not a supported presentation type.
			if (	IsSlideFile(filePath)			||	IsSlideFilePrev(filePath)					||
                    IsThemeFile(filePath)			||	IsSlideDesignFile(filePath)					||
                    IsPowerPointFile(filePath)		||	IsPowerPointDesignFile(filePath)			||	
					IsPowerPointShowFile(filePath)	||	IsHptFile(filePath)							||
					IsOldPowerPointFile(filePath)	||	IsOldPowerPointShowFile(filePath)			||
					IsOdpFile(filePath) )
            {
				return true;
            }

			return false;
		}

        ///
		/// Ohter File Type
		///

        // 이미지
        public static bool IsImageFileType(string filePath)
        {
            if (filePath == null)
                return false;

            string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();

            // CompareTo returning 0 means the lowered extension equals an entry; ".jpg" and
            // ".jpeg", ".tif" and ".tiff" are listed separately because only exact strings match.
            if (strExt.CompareTo(".eps") == (int)0 ||
				strExt.CompareTo(".pct") == (int)0 ||
				strExt.CompareTo(".wpg") == (int)0 ||
				strExt.CompareTo(".hif") == (int)0 ||
				strExt.CompareTo(".bmp") == (int)0 ||
				strExt.CompareTo(".png") == (int)0 ||
				strExt.CompareTo(".pbm") == (int)0 ||
				strExt.CompareTo(".pgm") == (int)0 ||
				strExt.CompareTo(".ppm") == (int)0 ||
				strExt.CompareTo(".xpm") == (int)0 ||
				strExt.CompareTo(".xbm") == (int)0 ||
				strExt.CompareTo(".tiff") == (int)0 ||
				strExt.CompareTo(".tif") == (int)0 ||
				strExt.CompareTo(".jpg") == (int)0 ||
				strExt.CompareTo(".jpeg") == (int)0 ||
				strExt.CompareTo(".pcx") == (int)0 ||
				strExt.CompareTo(".tga") == (int)0 ||
				strExt.CompareTo(".gif") == (int)0 ||
				strExt.CompareTo(".mng") == (int)0 ||
				strExt.CompareTo(".wmf") == (int)0 ||
				strExt.CompareTo(".emf") == (int)0 ||
				strExt.CompareTo(".svg") == (int)0)
			{
				return true;
			}

            return false;
        }

        // 비디오
        public static bool IsMovieFileType(string filePath)
        {
            if (filePath == null)
                return false;

            string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();

            // ".asf" appears here and in IsSoundFileType, so an ".asf" path is true for both
            // checks.
            if (strExt.CompareTo(".mp4") == 0 ||
                strExt.CompareTo(".mpg") == 0 ||
                strExt.CompareTo(".mpeg") == 0 ||
                strExt.CompareTo(".avi") == 0 ||
                strExt.CompareTo(".asf") == 0 ||
                strExt.CompareTo(".wmv") == 0)
			{
				return true;
			}

            return false;
        }

        // 사운드
        public static bool IsSoundFileType(string filePath)
        {
            if (filePath == null)
                return false;

            string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();

            // Shares ".asf" with IsMovieFileType; callers that test both will see it match twice.
            if (strExt.CompareTo(".wav") == 0 ||
                strExt.CompareTo(".mp3") == 0 ||
                strExt.CompareTo(".wma") == 0 ||
                strExt.CompareTo(".asf") == 0 ||
                strExt.CompareTo(".mid") == 0)
			{
				return true;
			}

            return false;
        }

        // 플래쉬
        public static bool IsFlashFileType(string filePath)
        {
            if (filePath == null)
                return false;

            string strExt = Path.GetExtension(filePath);
			if (strExt == string.Empty)
				return false;

			strExt = strExt.ToLower();

            // Only ".swf" matches.
            if (strExt.CompareTo(".swf") == 0)
			{
				return true;
			}

            return false;
        }

        // 폰트
        public static bool IsEnableFontEmbeddingFile(string filePath)
        {
            if (filePath == null)
                return false;

            // A narrower set than IsSupportPresentationFileType: ".hpt", ".pps" and ".odp" are
            // left out, as are auto-save and backup files.
            if (	IsSlideFile(filePath)			||	IsSlideFilePrev(filePath)					||	
					IsThemeFile(filePath)			||	IsSlideDesignFile(filePath)					||
                    IsPowerPointFile(filePath)		||	IsPowerPointDesignFile(filePath)			||	
					IsPowerPointShowFile(filePath)	||	IsOldPowerPointFile(filePath)) 
            {
				return true;
            }

			return false;
        }
	}
}
