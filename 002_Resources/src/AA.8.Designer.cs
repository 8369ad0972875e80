namespace Resources {
    using System;




    public partial class AA {
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Row count over range limit).
        /// </summary>
        public static string AA0409 {
            get {
                return ResourceManager.GetString("AA0409", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Representations over range limit). 
        /// </summary>
        public static string AA0410 {
            get {
                return ResourceManager.GetString("AA0410", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only the limited number of Representations can pass through system. Please ask admin to change administration setting). 
        /// </summary>
        public static string AA0411 {
            get {
                return ResourceManager.GetString("AA0411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Organization over range limit. Please delete un-used organization). 
        /// </summary>
        public static string AA0412 {
            get {
                return ResourceManager.GetString("AA0412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Employment over range limit). 
        /// </summary>
        public static string AA0413 {
            get {
                return ResourceManager.GetString("AA0413", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Workplace over range limit). 
        /// </summary>
        public static string AA0414 {
            get {
                return ResourceManager.GetString("AA0414", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Employee over range limit). 
        /// </summary>
        public static string AA0415 {
            get {
                return ResourceManager.GetString("AA0415", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of User over range limit). 
        /// </summary>
        public static string AA0416 {
            get {
                return ResourceManager.GetString("AA0416", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Storage space over range limit. Please delete file or use the Storage Space software). 
        /// </summary>
        public static string AA0417 {
            get {
                return ResourceManager.GetString("AA0417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Tracking over range limit). 
        /// </summary>
        public static string AA0418 {
            get {
                return ResourceManager.GetString("AA0418", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Number of Tracking port over range limit). 
        /// </summary>
        public static string AA0419 {
            get {
                return ResourceManager.GetString("AA0419", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The service period is insufficient to execute! Thank you for using our service!). 
        /// </summary>
        public static string AA0420 {
            get {
                return ResourceManager.GetString("AA0420", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (You can only use this function!). 
        /// </summary>
        public static string AA0421 {
            get {
                return ResourceManager.GetString("AA0421", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (There is a problem with this code!). 
        /// </summary>
        public static string AA0422 {
            get {
                return ResourceManager.GetString("AA0422", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (You do not have permission to execute! Please contact admin!). 
        /// </summary>
        public static string AA0423 {
            get {
                return ResourceManager.GetString("AA0423", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (＊The data is being inspected! We recommend that you try to perform the operation after a while.). 
        /// </summary>
        public static string AA0424 {
            get {
                return ResourceManager.GetString("AA0424", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The input code value is invalid.). 
        /// </summary>
        public static string AA0425 {
            get {
                return ResourceManager.GetString("AA0425", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The input date value is invalid.). 
        /// </summary>
        public static string AA0426 {
            get {
                return ResourceManager.GetString("AA0426", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The input revision code is invalid.). 
        /// </summary>
        public static string AA0427 {
            get {
                return ResourceManager.GetString("AA0427", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【Error】 The base date cannot be set to future date!). 
        /// </summary>
        public static string AA0428 {
            get {
                return ResourceManager.GetString("AA0428", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurred during file conversion. Please contact system administrator). 
        /// </summary>
        public static string AA0429 {
            get {
                return ResourceManager.GetString("AA0429", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Databank directory does not exist). 
        /// </summary>
        public static string AA05 {
            get {
                return ResourceManager.GetString("AA05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The item drawing an error).
        ///{0}，yyyymmdd format below few digits). 
        /// </summary>
        public static string AA0500 {
            get {
                return ResourceManager.GetString("AA0500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The item done scrambling error).
        ///{0}，yyyymmdd format below few digits). 
        /// </summary>
        public static string AA0501 {
            get {
                return ResourceManager.GetString("AA0501", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (There are too many existing representations, cannot create new representation). 
        /// </summary>
        public static string AA0502 {
            get {
                return ResourceManager.GetString("AA0502", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please select one more file to do ZIP archive). 
        /// </summary>
        public static string AA0503 {
            get {
                return ResourceManager.GetString("AA0503", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (File decompressing…). 
        /// </summary>
        public static string AA0504 {
            get {
                return ResourceManager.GetString("AA0504", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (File compressing…). 
        /// </summary>
        public static string AA0505 {
            get {
                return ResourceManager.GetString("AA0505", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (File decompressed). 
        /// </summary>
        public static string AA0506 {
            get {
                return ResourceManager.GetString("AA0506", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (File compressed). 
        /// </summary>
        public static string AA0507 {
            get {
                return ResourceManager.GetString("AA0507", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The file could not be compressed, please try again). 
        /// </summary>
        public static string AA0508 {
            get {
                return ResourceManager.GetString("AA0508", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The file could not be decompressed, please try again). 
        /// </summary>
        public static string AA0509 {
            get {
                return ResourceManager.GetString("AA0509", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The item drawing the PP we do not have authority to execute). 
        /// </summary>
        public static string AA0510 {
            get {
                return ResourceManager.GetString("AA0510", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The item done scrambling the PP we do not have authority to execute). 
        /// </summary>
        public static string AA0511 {
            get {
                return ResourceManager.GetString("AA0511", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Overquota, can not upload file). 
        /// </summary>
        public static string AA0512 {
            get {
                return ResourceManager.GetString("AA0512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Some representation limit of files are beyond the upload, please try again). 
        /// </summary>
        public static string AA0513 {
            get {
                return ResourceManager.GetString("AA0513", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The identificationpre-registration file upload failed. Please check after a moment.). 
        /// </summary>
        public static string AA0514 {
            get {
                return ResourceManager.GetString("AA0514", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (La règle de base type d'article que vous ne pouvez pas télécharger). 
        /// </summary>
        public static string AA0515 {
            get {
                return ResourceManager.GetString("AA0515", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (La règle de série en double, le fichier est supprimé si écrasé). 
        /// </summary>
        public static string AA0516 {
            get {
                return ResourceManager.GetString("AA0516", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Non autorisé 管理画面で la recherche par email de l'utilisateur de l'article). 
        /// </summary>
        public static string AA0517 {
            get {
                return ResourceManager.GetString("AA0517", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Les utilisateurs déjà emails). 
        /// </summary>
        public static string AA0518 {
            get {
                return ResourceManager.GetString("AA0518", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Maximum 1000 registrants'Workplace). 
        /// </summary>
        public static string AA0519 {
            get {
                return ResourceManager.GetString("AA0519", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Registered employee count over limit（{0}）. Upload file failed. Do you want to change to normal storage method?). 
        /// </summary>
        public static string AA0520 {
            get {
                return ResourceManager.GetString("AA0520", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Registered employee count over limit（{0}）. Do you want to change to normal storage method?). 
        /// </summary>
        public static string AA0521 {
            get {
                return ResourceManager.GetString("AA0521", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Upload failed due to over limit! Please check Representation count limit or Storage space remained.). 
        /// </summary>
        public static string AA0522 {
            get {
                return ResourceManager.GetString("AA0522", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Space contract over limit! Upload failed! Please contact us). 
        /// </summary>
        public static string AA0523 {
            get {
                return ResourceManager.GetString("AA0523", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Faild to upload! Space limit already reached! Only the limited number of representations or fields can pass through system. Please ask admin to change administration setting or system limit.). 
        /// </summary>
        public static string AA0524 {
            get {
                return ResourceManager.GetString("AA0524", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Faild to upload! Space limit already reached! Please delete file or use the Storage Space software). 
        /// </summary>
        public static string AA0525 {
            get {
                return ResourceManager.GetString("AA0525", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Space contract over limit! Upload failed! Please contact us). 
        /// </summary>
        public static string AA0526 {
            get {
                return ResourceManager.GetString("AA0526", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như ((The uploaded file is used to restore or is in use, and cannot be deleted.).
        ///The file deleted failed: {0}). 
        /// </summary>
        public static string AA0527 {
            get {
                return ResourceManager.GetString("AA0527", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Type of PowerPoint item, not the presentation, acquisition failed). 
        /// </summary>
        public static string AA0528 {
            get {
                return ResourceManager.GetString("AA0528", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Video files may be large, please wait patiently. The will not affect the file uploading). 
        /// </summary>
        public static string AA0529 {
            get {
                return ResourceManager.GetString("AA0529", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Video files may be large, please wait patiently.). 
        /// </summary>
        public static string AA0530 {
            get {
                return ResourceManager.GetString("AA0530", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The item a file being processed - {0}). 
        /// </summary>
        public static string AA0531 {
            get {
                return ResourceManager.GetString("AA0531", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The item scrambling file being processed - {0}). 
        /// </summary>
        public static string AA0532 {
            get {
                return ResourceManager.GetString("AA0532", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Wait a moment…). 
        /// </summary>
        public static string AA0533 {
            get {
                return ResourceManager.GetString("AA0533", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【Waiting for the file processing】
        ///Folder [ Files being processed - {0} ] to be processed).
        ///•Each page about 5 seconds, the content and animation complex pages, up to 20 seconds. 
        /// </summary>
        public static string AA0534 {
            get {
                return ResourceManager.GetString("AA0534", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【File generation stage】
        ///Files to be processed - { 0} ] folders to be generated．
        ///•  Each page about 1 second (AI files more than 5 seconds).
        ///•  "Scrambling CheckBox selected page number of the page is doubled. !! Down to { 0} Task". 
        /// </summary>
        public static string AA0535 {
            get {
                return ResourceManager.GetString("AA0535", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (After the folder [ {0} Files to be processed ] to be generated
        ///refresh the browser，
        ///Or click on the right side of the "File Converting".
        ///（{ 1}）. 
        /// </summary>
        public static string AA0536 {
            get {
                return ResourceManager.GetString("AA0536", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Ordering the processing?). 
        /// </summary>
        public static string AA0537 {
            get {
                return ResourceManager.GetString("AA0537", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (PowerPoint (ppt) A original file will be added to the representation files..). 
        /// </summary>
        public static string AA0538 {
            get {
                return ResourceManager.GetString("AA0538", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please add a file to processing that page animation can execute).
        ///(Excel、Word、Powerpoint、PDF、AI file to be subjected to processing, the animation does not work in the pushed back paper types).
        ///(When processing pages over 40, processing may takes more than 10 minutes, please be patient to wait.). 
        /// </summary>
        public static string AA0539 {
            get {
                return ResourceManager.GetString("AA0539", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Subject to files that have been processed AI - ScopeText page layering some skills the objects causes errors in the output screen of the possibility.). 
        /// </summary>
        public static string AA0540 {
            get {
                return ResourceManager.GetString("AA0540", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (This file is being processed, but may possibly include a large amount of data and may need to be processed for a long time). 
        /// </summary>
        public static string AA0541 {
            get {
                return ResourceManager.GetString("AA0541", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (This file does not support preview. Please download to view the content). 
        /// </summary>
        public static string AA0542 {
            get {
                return ResourceManager.GetString("AA0542", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (By metadata tag is inserted into multi files, please be patient to wait). 
        /// </summary>
        public static string AA0550 {
            get {
                return ResourceManager.GetString("AA0550", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (This is translation. Please wait a moment.). 
        /// </summary>
        public static string AA0551 {
            get {
                return ResourceManager.GetString("AA0551", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Authority error). 
        /// </summary>
        public static string AA06 {
            get {
                return ResourceManager.GetString("AA06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The number of representations over the remaining could not upload complete. 
        ///Do you want to upload ?). 
        /// </summary>
        public static string AA07 {
            get {
                return ResourceManager.GetString("AA07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The number of uploaded representation is zero, please check again). 
        /// </summary>
        public static string AA0701 {
            get {
                return ResourceManager.GetString("AA0701", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (A maximum of{0}files，select again). 
        /// </summary>
        public static string AA0702 {
            get {
                return ResourceManager.GetString("AA0702", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Over range. 
        ///File size is limit under {0} byte,select again.). 
        /// </summary>
        public static string AA0703 {
            get {
                return ResourceManager.GetString("AA0703", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (XLS, bmp, doc, eps, exe, ls, bak, jpg, lw, PLT, gif, pdf, aac, eVolve, plx, gif, psd, HGL, AI,
        ///LT, tif, HLGL, fh, GIF, jpg, HPGL, psd, LT, cdr, plt, PM, rst, mdx, lot, spl, MDX, LOT, PSJ, mc, jpg, ROW, DMI, INFO, 3DS, CDI, CDR, DEM, dmi, kml, CAL, jp2, shp, jpg2, TAB, jpeg, mix, jpg, phjpeg, mrsid, gif, NetCDF, jp2, csv, JP2, ecw,
        ///jpg2, jpe, jpg2, mix, pjpeg, phjpeg, jpg2, png, icb, kdc, png, DAT, dcx, sr2, dcm, djvu, pct, MP3, dds, crw, raf, FAX, dng, cel, GRP, EMF, WMV, FLI, FLC, webm, MPG, mp4, avi, mkv, wvc, flv, wvx, swf, extension file generation before preview «. 
        /// </summary>
        public static string AA0704 {
            get {
                return ResourceManager.GetString("AA0704", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (A maximum of 50 files allowed. Please select again.). 
        /// </summary>
        public static string AA0705 {
            get {
                return ResourceManager.GetString("AA0705", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Chỉ photo. 
        ///Dung lượng file につき {0} byte považováno. 
        ///Kiểm tra lại.）. 
        /// </summary>
        public static string AA080101 {
            get {
                return ResourceManager.GetString("AA080101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Chỉ photo. 
        ///Du lieu file もあるan limit per client. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080102 {
            get {
                return ResourceManager.GetString("AA080102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (photo)。 
        ///Du lieu file もあるan limit per server. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080103 {
            get {
                return ResourceManager.GetString("AA080103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (photo)。 
        ///Total file data もあるan limit per client. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080104 {
            get {
                return ResourceManager.GetString("AA080104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (photo)。 
        ///Total file data もあるan limit per server. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080105 {
            get {
                return ResourceManager.GetString("AA080105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (ainda)。 
        ///Dung lượng file につき {0} byte considerado. 
        ///Kiểm tra lại.）. 
        /// </summary>
        public static string AA080106 {
            get {
                return ResourceManager.GetString("AA080106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (ainda)。 
        ///Du lieu file もあるan limit per client. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080107 {
            get {
                return ResourceManager.GetString("AA080107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (ainda)。 
        ///Du lieu file もあるan limit per server. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080108 {
            get {
                return ResourceManager.GetString("AA080108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (ainda)。 
        ///Total file data もあるan limit per client. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080109 {
            get {
                return ResourceManager.GetString("AA080109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only (ainda)。 
        ///Total file data もあるan limit per server. 
        ///Please choose again。）. 
        /// </summary>
        public static string AA080110 {
            get {
                return ResourceManager.GetString("AA080110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only one time the file is allowed to upload, please choose again.). 
        /// </summary>
        public static string AA080111 {
            get {
                return ResourceManager.GetString("AA080111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (User name can not be left blank.). 
        /// </summary>
        public static string AA10001 {
            get {
                return ResourceManager.GetString("AA10001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (To provide a description for this cause type or workplace.). 
        /// </summary>
        public static string AA100011 {
            get {
                return ResourceManager.GetString("AA100011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please fill in the mail time.). 
        /// </summary>
        public static string AA100012 {
            get {
                return ResourceManager.GetString("AA100012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The user account does not exist, please verify again!). 
        /// </summary>
        public static string AA10002 {
            get {
                return ResourceManager.GetString("AA10002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please enter the user password.). 
        /// </summary>
        public static string AA10003 {
            get {
                return ResourceManager.GetString("AA10003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Signage sent successfully。
        ///XRAY The expire date is {0}. 
        ///We receive the notification, we will immediately check the service hours and adjust, thank you!). 
        /// </summary>
        public static string AA10004 {
            get {
                return ResourceManager.GetString("AA10004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (This user name already exists, please enter again!). 
        /// </summary>
        public static string AA10005 {
            get {
                return ResourceManager.GetString("AA10005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please enter a letter, number or hyphen (-) User Name). 
        /// </summary>
        public static string AA10006 {
            get {
                return ResourceManager.GetString("AA10006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (This Employee ID already exists, please enter again!). 
        /// </summary>
        public static string AA10007 {
            get {
                return ResourceManager.GetString("AA10007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Affiliated organizations not selected, please choose again!). 
        /// </summary>
        public static string AA10008 {
            get {
                return ResourceManager.GetString("AA10008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please select the permission settings of employees in the delegated area!). 
        /// </summary>
        public static string AA10009 {
            get {
                return ResourceManager.GetString("AA10009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The administrator has not chosen the management rights, that user will not have authority management, continue?). 
        /// </summary>
        public static string AA10010 {
            get {
                return ResourceManager.GetString("AA10010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The login mail is over server daily accumulate limits).
        ///【XRAY-Notification】Email verification).
        ///Please contact us). 
        /// </summary>
        public static string AA10011 {
            get {
                return ResourceManager.GetString("AA10011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Empty or other system problems.). 
        /// </summary>
        public static string AA10012 {
            get {
                return ResourceManager.GetString("AA10012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The sent Email failed, please contact your Email System Administrator.). 
        /// </summary>
        public static string AA10013 {
            get {
                return ResourceManager.GetString("AA10013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The changes have been stored in the database completed!). 
        /// </summary>
        public static string AA10014 {
            get {
                return ResourceManager.GetString("AA10014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The operation process is exception!). 
        /// </summary>
        public static string AA10015 {
            get {
                return ResourceManager.GetString("AA10015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Administrator rights has been grant!). 
        /// </summary>
        public static string AA10016 {
            get {
                return ResourceManager.GetString("AA10016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The Administrator right has not been opened for this user to use!). 
        /// </summary>
        public static string AA10017 {
            get {
                return ResourceManager.GetString("AA10017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Authority management attribute modification has been stored in the database!). 
        /// </summary>
        public static string AA10018 {
            get {
                return ResourceManager.GetString("AA10018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Password modification has been stored in the database!). 
        /// </summary>
        public static string AA10019 {
            get {
                return ResourceManager.GetString("AA10019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error account or password!). 
        /// </summary>
        public static string AA10020 {
            get {
                return ResourceManager.GetString("AA10020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Login Mail has been successfully sent!). 
        /// </summary>
        public static string AA10021 {
            get {
                return ResourceManager.GetString("AA10021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Maximum number of files that can be uploaded is 10 files, please select again!). 
        /// </summary>
        public static string AA10022 {
            get {
                return ResourceManager.GetString("AA10022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Your file size limit is under {0} byte, please select again!). 
        /// </summary>
        public static string AA103101 {
            get {
                return ResourceManager.GetString("AA103101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only can upload photo of {0} Byte or less, please select agin.). 
        /// </summary>
        public static string AA103102 {
            get {
                return ResourceManager.GetString("AA103102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only allow upload file of {0} KB or less, please select again.（ Jpg, jpeg, png, bmp, psd）). 
        /// </summary>
        public static string AA103103 {
            get {
                return ResourceManager.GetString("AA103103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only one time the file is allowed to upload, please choose again.). 
        /// </summary>
        public static string AA103104 {
            get {
                return ResourceManager.GetString("AA103104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (XLS, bmp，doc, eps, exe, ls, bak, jpg, lw, PLT, gif, pdf, aac, eVolve, plx, gif, psd, HGL, ai,
        ///lt, tif，HLGL, fh, GIF, jpg, HPGL, psd, LT, cdr, plt, pm, rst, mdx, lot, spl, MDX, LOT, PSJ, mc, jpg, row, dmi, Info, 3DS, CDI, CDR, DEM, dmi, kml, CAL, jp2, shp, jpg2, tab, jpeg, mix, jpg, phjpeg, mrsid, gif, NetCDF, jp2, csv, jp2, ecw,
        ///jpg2, jpe, jpg2, mix, pjpeg, phjpeg, jpg2, png, icb, kdc, png, DAT, dcx, sr2, dcm, djvu, pct, mp3, dds, crw, raf, fax, dng, cel, grp, EMF, wmv, fli, FLC, webm, mpg, mp4, avi, mkv, wvc, flv, wvx, swf). This extension file generate preview «. 
        /// </summary>
        public static string AA103105 {
            get {
                return ResourceManager.GetString("AA103105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (This uploaded file is compressed file, Are you sure to continue upload?
        ///Notice: The content uploaded will not be viewed by other admin. We will not check the compressed file content uploaded by terms of user rights.). 
        /// </summary>
        public static string AA103106 {
            get {
                return ResourceManager.GetString("AA103106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Archive files do not support preview.). 
        /// </summary>
        public static string AA103107 {
            get {
                return ResourceManager.GetString("AA103107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (《Registration】0 items can be added to stay at least registrants. Do you want to continue to list?). 
        /// </summary>
        public static string AA103108 {
            get {
                return ResourceManager.GetString("AA103108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (《pre-registration】0 items can be added to stay at least registrants. Do you want to continue to list?). 
        /// </summary>
        public static string AA103109 {
            get {
                return ResourceManager.GetString("AA103109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Upload failed.
        ///Please confirm you can use remaining space or whether the flash activation
        ///and ext info: {0}). 
        /// </summary>
        public static string AA103110 {
            get {
                return ResourceManager.GetString("AA103110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Import information cannot be empty.). 
        /// </summary>
        public static string AA103201 {
            get {
                return ResourceManager.GetString("AA103201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only can upload the file of {0} KB or less, please select again.（csv）). 
        /// </summary>
        public static string AA103202 {
            get {
                return ResourceManager.GetString("AA103202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The input column number must be consistent with the setting section of import content.). 
        /// </summary>
        public static string AA103203 {
            get {
                return ResourceManager.GetString("AA103203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The maximum allowed new registrants is 1000, please select again.). 
        /// </summary>
        public static string AA103204 {
            get {
                return ResourceManager.GetString("AA103204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only allow CSV format.). 
        /// </summary>
        public static string AA103205 {
            get {
                return ResourceManager.GetString("AA103205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Only one time the file is allowed to upload, please choose again.). 
        /// </summary>
        public static string AA103206 {
            get {
                return ResourceManager.GetString("AA103206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Import successfully, click [System Management] - [Listening Records] for more detailed information.). 
        /// </summary>
        public static string AA103207 {
            get {
                return ResourceManager.GetString("AA103207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The file content has errors. Please open the Import, and check listening records to confirm the error is residing on which row). 
        /// </summary>
        public static string AA103208 {
            get {
                return ResourceManager.GetString("AA103208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The input file can not be blank.). 
        /// </summary>
        public static string AA103209 {
            get {
                return ResourceManager.GetString("AA103209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【Error】The base date cannot be set to future date.). 
        /// </summary>
        public static string AA103210 {
            get {
                return ResourceManager.GetString("AA103210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Delete failed.
        ///This item is in used and could not be deleted.).
        ///{错误代码:10410001}。 
        /// </summary>
        public static string AA10410001 {
            get {
                return ResourceManager.GetString("AA10410001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Delete failed.
        ///This item is in used and could not be deleted.).
        ///{錯誤代碼:10410002}。 
        /// </summary>
        public static string AA10410002 {
            get {
                return ResourceManager.GetString("AA10410002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Delete failed.
        ///This item is in used and could not be deleted.).
        ///{Error code:10410003}。 
        /// </summary>
        public static string AA10410003 {
            get {
                return ResourceManager.GetString("AA10410003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Delete failed.
        ///This item is in used and could not be deleted.).
        ///{错误代码:10410004}。 
        /// </summary>
        public static string AA10410004 {
            get {
                return ResourceManager.GetString("AA10410004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Delete failed.
        ///This item is in used and could not be deleted.).
        ///{錯誤代碼:10410005}。 
        /// </summary>
        public static string AA10410005 {
            get {
                return ResourceManager.GetString("AA10410005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Delete failed.
        ///This item is in used and could not be deleted.).
        ///{Error code:10410006}。 
        /// </summary>
        public static string AA10410006 {
            get {
                return ResourceManager.GetString("AA10410006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///Item design file does not exist&lt;br/&gt;
        ///「{0}」For file {1}. 
        /// </summary>
        public static string AA104101 {
            get {
                return ResourceManager.GetString("AA104101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///Invalid screen program id.
        ///ID：{0}。). 
        /// </summary>
        public static string AA104102 {
            get {
                return ResourceManager.GetString("AA104102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///There are too many pages in the item design file, ~ 1 to ~ 19, ex:form ~ 1 to ~ 19. 
        /// </summary>
        public static string AA104103 {
            get {
                return ResourceManager.GetString("AA104103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///Item design file page {1} does not exist&lt;br/&gt;
        ///{0}： {2} fil. 
        /// </summary>
        public static string AA104104 {
            get {
                return ResourceManager.GetString("AA104104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///file format error or corruption : {0} error.{1}。 
        /// </summary>
        public static string AA104105 {
            get {
                return ResourceManager.GetString("AA104105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///Item design file does not exist
        ///{0}。). 
        /// </summary>
        public static string AA104106 {
            get {
                return ResourceManager.GetString("AA104106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing video playlist.
        ///Item design file does not exist
        ///Playlist file name error).
        ///なし。). 
        /// </summary>
        public static string AA10411111 {
            get {
                return ResourceManager.GetString("AA10411111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Information does not exist。). 
        /// </summary>
        public static string AA1045 {
            get {
                return ResourceManager.GetString("AA1045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing necessary parameters, please re-test.). 
        /// </summary>
        public static string AA10510001 {
            get {
                return ResourceManager.GetString("AA10510001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Deleting public files must with user account and session period.). 
        /// </summary>
        public static string AA105100010 {
            get {
                return ResourceManager.GetString("AA105100010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The public file has been used. Please cancel all setting first. Continue to delete?). 
        /// </summary>
        public static string AA105100011 {
            get {
                return ResourceManager.GetString("AA105100011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Information does not exist.). 
        /// </summary>
        public static string AA105100012 {
            get {
                return ResourceManager.GetString("AA105100012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Target updating data is not exsting.). 
        /// </summary>
        public static string AA105100013 {
            get {
                return ResourceManager.GetString("AA105100013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Open document file error.). 
        /// </summary>
        public static string AA105100014 {
            get {
                return ResourceManager.GetString("AA105100014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Database updating error.). 
        /// </summary>
        public static string AA105100015 {
            get {
                return ResourceManager.GetString("AA105100015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Create document file name error.). 
        /// </summary>
        public static string AA105100016 {
            get {
                return ResourceManager.GetString("AA105100016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal executing failure.). 
        /// </summary>
        public static string AA105100017 {
            get {
                return ResourceManager.GetString("AA105100017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal executing failure.). 
        /// </summary>
        public static string AA105100018 {
            get {
                return ResourceManager.GetString("AA105100018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal executing failure.). 
        /// </summary>
        public static string AA105100019 {
            get {
                return ResourceManager.GetString("AA105100019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Incorrect parameters.). 
        /// </summary>
        public static string AA10510002 {
            get {
                return ResourceManager.GetString("AA10510002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal executing failure.). 
        /// </summary>
        public static string AA105100020 {
            get {
                return ResourceManager.GetString("AA105100020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal executing failure.). 
        /// </summary>
        public static string AA105100021 {
            get {
                return ResourceManager.GetString("AA105100021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal executing failure.). 
        /// </summary>
        public static string AA105100022 {
            get {
                return ResourceManager.GetString("AA105100022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal error.). 
        /// </summary>
        public static string AA105100023 {
            get {
                return ResourceManager.GetString("AA105100023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing necessary parameters, please re-test.).
        ///{Error code:10510001}。 
        /// </summary>
        public static string AA10510003 {
            get {
                return ResourceManager.GetString("AA10510003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing necessary parameters, please re-test.).
        ///{错误代码:10510001}。 
        /// </summary>
        public static string AA10510004 {
            get {
                return ResourceManager.GetString("AA10510004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing necessary parameters, please re-test.).
        ///{錯誤代碼:10510001}。 
        /// </summary>
        public static string AA10510005 {
            get {
                return ResourceManager.GetString("AA10510005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please select the file you want to preview first.).
        ///{错误代码:10510002}。 
        /// </summary>
        public static string AA10510006 {
            get {
                return ResourceManager.GetString("AA10510006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please select the file you want to preview first.).
        ///{錯誤代碼:10510002}。 
        /// </summary>
        public static string AA10510007 {
            get {
                return ResourceManager.GetString("AA10510007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please select the file you want to preview first.).
        ///{Error code:10510002}。 
        /// </summary>
        public static string AA10510008 {
            get {
                return ResourceManager.GetString("AA10510008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please select the file you want to preview first.).
        ///{错误代码:10510002}。 
        /// </summary>
        public static string AA10510009 {
            get {
                return ResourceManager.GetString("AA10510009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Sending media control command failed.
        ///{错误代码:10520001}。 
        /// </summary>
        public static string AA10520001 {
            get {
                return ResourceManager.GetString("AA10520001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Sending media control command failed.
        ///{Error code:10520001}。). 
        /// </summary>
        public static string AA105200011 {
            get {
                return ResourceManager.GetString("AA105200011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Sending media control command failed.
        ///{錯誤代碼:10520001}。). 
        /// </summary>
        public static string AA105200012 {
            get {
                return ResourceManager.GetString("AA105200012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Sending media control command failed.
        ///Please make sure the media is online.
        ///{错误代码:10520001}。). 
        /// </summary>
        public static string AA105200013 {
            get {
                return ResourceManager.GetString("AA105200013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Sending media control command failed.
        ///Please make sure the media is online.
        ///{Error code:10520001}。). 
        /// </summary>
        public static string AA105200014 {
            get {
                return ResourceManager.GetString("AA105200014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Sending media control command failed.
        ///Please make sure the media is online.
        ///{錯誤代碼:10520001}。). 
        /// </summary>
        public static string AA105200015 {
            get {
                return ResourceManager.GetString("AA105200015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing parameter.
        ///{Error code:10520002}。). 
        /// </summary>
        public static string AA105200016 {
            get {
                return ResourceManager.GetString("AA105200016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing parameter.
        ///{錯誤代碼:10520002}。). 
        /// </summary>
        public static string AA10520002 {
            get {
                return ResourceManager.GetString("AA10520002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing parameter.
        ///{错误代码:10520002}。）. 
        /// </summary>
        public static string AA1052SN001 {
            get {
                return ResourceManager.GetString("AA1052SN001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing parameter.
        ///{Error code:10520002}。）. 
        /// </summary>
        public static string AA1052SN002 {
            get {
                return ResourceManager.GetString("AA1052SN002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing parameter.
        ///{錯誤代碼:10520002}。）. 
        /// </summary>
        public static string AA1052SN005 {
            get {
                return ResourceManager.GetString("AA1052SN005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Format Error.
        ///Error file format or corrupted file : {0}error {1}。）. 
        /// </summary>
        public static string AA1052SN006 {
            get {
                return ResourceManager.GetString("AA1052SN006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【executing media control command failure】
        ///Please make sure the media is online.
        ///ext info :{0}
        ///error code:10520002。）. 
        /// </summary>
        public static string AA1052SN011 {
            get {
                return ResourceManager.GetString("AA1052SN011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【executing media control command failure】
        ///Please make sure the media is online.
        ///ext info :{0}
        ///Error code:10520002。）. 
        /// </summary>
        public static string AA1052SN012 {
            get {
                return ResourceManager.GetString("AA1052SN012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【executing media control command failure】
        ///Please make sure the media is online.
        ///ext info : {0}
        ///Error code：10520002。）. 
        /// </summary>
        public static string AA1052SN014 {
            get {
                return ResourceManager.GetString("AA1052SN014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【executing media control command failure】
        ///Please make sure the media is online.
        ///ext info : {0}
        ///Error code:10520002。）. 
        /// </summary>
        public static string AA1052SN015 {
            get {
                return ResourceManager.GetString("AA1052SN015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【executing media control command failure】
        ///Please make sure the media is online.
        ///ext info : {0}, Error code: 10520002。）. 
        /// </summary>
        public static string AA1052SN016 {
            get {
                return ResourceManager.GetString("AA1052SN016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (【executing media control command failure】
        ///Please make sure the media is online.
        ///ext info ：{0}
        ///Error Code：10520002。）. 
        /// </summary>
        public static string AA1052SN017 {
            get {
                return ResourceManager.GetString("AA1052SN017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (extension info : {0}。）. 
        /// </summary>
        public static string AA1053002 {
            get {
                return ResourceManager.GetString("AA1053002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The input setting have been saved. The effected display time have been modified. Inconsistent sections will deleted. Continue to do?（Display time repeat，displayed video will be skirted）（Please press "OK" to delete schedule / cancel to keep）). 
        /// </summary>
        public static string AA1055 {
            get {
                return ResourceManager.GetString("AA1055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{错误代码:10610001}。 
        /// </summary>
        public static string AA10610001 {
            get {
                return ResourceManager.GetString("AA10610001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{Error code:10610002}。 
        /// </summary>
        public static string AA10610002 {
            get {
                return ResourceManager.GetString("AA10610002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{錯誤代碼:10610003}。 
        /// </summary>
        public static string AA10610003 {
            get {
                return ResourceManager.GetString("AA10610003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{錯誤代碼:10610004}。 
        /// </summary>
        public static string AA10610004 {
            get {
                return ResourceManager.GetString("AA10610004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{错误代码:10610005}。 
        /// </summary>
        public static string AA10610005 {
            get {
                return ResourceManager.GetString("AA10610005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{Error code:10610006}。 
        /// </summary>
        public static string AA10610006 {
            get {
                return ResourceManager.GetString("AA10610006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{錯誤代碼:10610007}。 
        /// </summary>
        public static string AA10610007 {
            get {
                return ResourceManager.GetString("AA10610007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Execution error.
        ///The target object does not exist.).
        ///{错误代码:10610008}。 
        /// </summary>
        public static string AA10610008 {
            get {
                return ResourceManager.GetString("AA10610008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Missing necessary parameters, please re-test.
        ///Error code：10710001.). 
        /// </summary>
        public static string AA10710001 {
            get {
                return ResourceManager.GetString("AA10710001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(ffmpeg change format execution error, ffm.exe with parameters can not run ，&lt;br/&gt;
        ///{0} &lt;br/&gt;
        ///System error: {1}.
        ///Error code :10710010.). 
        /// </summary>
        public static string AA107100010 {
            get {
                return ResourceManager.GetString("AA107100010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(newer version then {0}, cannot be execute.
        ///Error code :10710011.). 
        /// </summary>
        public static string AA107100011 {
            get {
                return ResourceManager.GetString("AA107100011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(Can not read ppt/pptx file. Please check PowerpointViewer.exe is installed properly.
        ///Error code :10710012.). 
        /// </summary>
        public static string AA107100012 {
            get {
                return ResourceManager.GetString("AA107100012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(libregif, File not found :) :10710013. 
        /// </summary>
        public static string AA107100013 {
            get {
                return ResourceManager.GetString("AA107100013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(Illustrator Server, Can not open the file :) :10710014. 
        /// </summary>
        public static string AA107100014 {
            get {
                return ResourceManager.GetString("AA107100014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.(Ghostscript,?????????????:) :10710015. 
        /// </summary>
        public static string AA107100015 {
            get {
                return ResourceManager.GetString("AA107100015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(. Please check whether ghostscript is installed correctly.: :10710016。。
        /// </summary>
        public static string AA107100016 {
            get {
                return ResourceManager.GetString("AA107100016", resourceCulture);
            }
        }
        
        public static string AA107100017 {
            get {
                return ResourceManager.GetString("AA107100017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed. Not allow to fine url file (only allow local file), Please check the source file.
        ///Error code :10710019。). 
        /// </summary>
        public static string AA107100018 {
            get {
                return ResourceManager.GetString("AA107100018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///Video conversion error, unable to find the file specified path.
        ///Error code :10710002.). 
        /// </summary>
        public static string AA107100020 {
            get {
                return ResourceManager.GetString("AA107100020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Video conversion error, the former version is not supported well, please convert to deleted).
        ///Error code: 10710021。 
        /// </summary>
        public static string AA107100021 {
            get {
                return ResourceManager.GetString("AA107100021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Video conversion error, check whether the ffmpeg executive file registered, or path already registered).
        ///Error code :10710022。 
        /// </summary>
        public static string AA107100022 {
            get {
                return ResourceManager.GetString("AA107100022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (File not found
        ///Error code：10710023
        ///「{0}」。). 
        /// </summary>
        public static string AA107100023 {
            get {
                return ResourceManager.GetString("AA107100023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (ffmpeg connect to webcam → (x) Can not open.
        ///Please try restart application or check driver).
        ///Error code :10710024。 
        /// </summary>
        public static string AA107100024 {
            get {
                return ResourceManager.GetString("AA107100024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Can not find render path:
        ///「{0}」) :10710034
        ///Error code :10710034。 
        /// </summary>
        public static string AA107100034 {
            get {
                return ResourceManager.GetString("AA107100034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///Error code :10710005。). 
        /// </summary>
        public static string AA10710005 {
            get {
                return ResourceManager.GetString("AA10710005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.(Text style error:) :10710006. 
        /// </summary>
        public static string AA10710006 {
            get {
                return ResourceManager.GetString("AA10710006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///(Text style into the error, please check whether the font is installed.
        ///※ Use OpenType font, or use special font masks).
        ///Error code :10710007。 
        /// </summary>
        public static string AA10710007 {
            get {
                return ResourceManager.GetString("AA10710007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.(java.lang.StackOverflowError) :10710008. 
        /// </summary>
        public static string AA10710008 {
            get {
                return ResourceManager.GetString("AA10710008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (ffmpeg play error,
        ///Error code :10710080。). 
        /// </summary>
        public static string AA107100080 {
            get {
                return ResourceManager.GetString("AA107100080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (ffmpeg connect to webcam → (x) Can not open.
        ///Please try restart application or check driver).
        ///Error code:10710081。). 
        /// </summary>
        public static string AA107100081 {
            get {
                return ResourceManager.GetString("AA107100081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution error.
        ///Error code：10710082。). 
        /// </summary>
        public static string AA107100082 {
            get {
                return ResourceManager.GetString("AA107100082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///File not found
        ///Error code：10710083。). 
        /// </summary>
        public static string AA107100083 {
            get {
                return ResourceManager.GetString("AA107100083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.
        ///Error code：10710084。). 
        /// </summary>
        public static string AA107100084 {
            get {
                return ResourceManager.GetString("AA107100084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (XRAY function does not work in WEB Server.
        ///Please check whether the sever which MPLIB is installed is online).
        ///Error code：10710085。). 
        /// </summary>
        public static string AA107100085 {
            get {
                return ResourceManager.GetString("AA107100085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Internal execution failed.).
        ///Error code :10710009。 
        /// </summary>
        public static string AA10710009 {
            get {
                return ResourceManager.GetString("AA10710009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Failed to import。`.
        ///Please us the templet download from site.。). 
        /// </summary>
        public static string AA1090ImportSaveError {
            get {
                return ResourceManager.GetString("AA1090ImportSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Please fill full data of {0}.。). 
        /// </summary>
        public static string AA1090SaveValidate {
            get {
                return ResourceManager.GetString("AA1090SaveValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Out of range min value of {0}.。). 
        /// </summary>
        public static string AA1090SaveValidate2 {
            get {
                return ResourceManager.GetString("AA1090SaveValidate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Out of range min value of {0}.。). 
        /// </summary>
        public static string AA1090SaveValidate3 {
            get {
                return ResourceManager.GetString("AA1090SaveValidate3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (The id {0} max value,unexisted type of data.。). 
        /// </summary>
        public static string AA1090SaveValidate4 {
            get {
                return ResourceManager.GetString("AA1090SaveValidate4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (System error.
        ///Not allowed to restore pointer.).
        ///{錯誤代碼:10999}。 
        /// </summary>
        public static string AA10999 {
            get {
                return ResourceManager.GetString("AA10999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11000。). 
        /// </summary>
        public static string AA11000 {
            get {
                return ResourceManager.GetString("AA11000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11001。). 
        /// </summary>
        public static string AA11001 {
            get {
                return ResourceManager.GetString("AA11001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11002。). 
        /// </summary>
        public static string AA11002 {
            get {
                return ResourceManager.GetString("AA11002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11003。). 
        /// </summary>
        public static string AA11003 {
            get {
                return ResourceManager.GetString("AA11003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11004。). 
        /// </summary>
        public static string AA11004 {
            get {
                return ResourceManager.GetString("AA11004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11005。). 
        /// </summary>
        public static string AA11005 {
            get {
                return ResourceManager.GetString("AA11005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11006。). 
        /// </summary>
        public static string AA11006 {
            get {
                return ResourceManager.GetString("AA11006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Target not exist.
        ///Error code:11007。). 
        /// </summary>
        public static string AA11007 {
            get {
                return ResourceManager.GetString("AA11007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Target not exist.
        ///Error code:11008。). 
        /// </summary>
        public static string AA11008 {
            get {
                return ResourceManager.GetString("AA11008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Target not exist.
        ///Error code:11008。). 
        /// </summary>
        public static string AA11009 {
            get {
                return ResourceManager.GetString("AA11009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Live file overwrite exception.
        ///Error code:11009。). 
        /// </summary>
        public static string AA11010 {
            get {
                return ResourceManager.GetString("AA11010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Subtitle file overwrite exception.
        ///Error code:11010。). 
        /// </summary>
        public static string AA11011 {
            get {
                return ResourceManager.GetString("AA11011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Source target file not exist.
        ///Error code:11011。). 
        /// </summary>
        public static string AA11012 {
            get {
                return ResourceManager.GetString("AA11012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Library file overwrite exception. 
        ///Error code:11012。). 
        /// </summary>
        public static string AA11013 {
            get {
                return ResourceManager.GetString("AA11013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Source target file not exist.
        ///Error code:11013。). 
        /// </summary>
        public static string AA11014 {
            get {
                return ResourceManager.GetString("AA11014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Preview file not exist.
        ///Error code:11014。). 
        /// </summary>
        public static string AA11015 {
            get {
                return ResourceManager.GetString("AA11015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Source target file not exist.
        ///Error code:11015。). 
        /// </summary>
        public static string AA11016 {
            get {
                return ResourceManager.GetString("AA11016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Target file not exist.
        ///Error code:11016。). 
        /// </summary>
        public static string AA11017 {
            get {
                return ResourceManager.GetString("AA11017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Drag and drop source file exception.
        ///Error code:11017。). 
        /// </summary>
        public static string AA11018 {
            get {
                return ResourceManager.GetString("AA11018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Move file exception exists.
        ///Error code:11018。). 
        /// </summary>
        public static string AA11019 {
            get {
                return ResourceManager.GetString("AA11019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Invalid overwrite options.
        ///Error code:11020。). 
        /// </summary>
        public static string AA11020 {
            get {
                return ResourceManager.GetString("AA11020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Cancel overwrite exception.
        ///Error code:11021。). 
        /// </summary>
        public static string AA11021 {
            get {
                return ResourceManager.GetString("AA11021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Invalid overwrite actions.
        ///Error code:11022。). 
        /// </summary>
        public static string AA11022 {
            get {
                return ResourceManager.GetString("AA11022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Source file exception exists.
        ///Error code:11023。). 
        /// </summary>
        public static string AA11023 {
            get {
                return ResourceManager.GetString("AA11023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (No exception file exists.
        ///Error code:11024。). 
        /// </summary>
        public static string AA11024 {
            get {
                return ResourceManager.GetString("AA11024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Preview file not exist.
        ///Error code:11025。). 
        /// </summary>
        public static string AA11025 {
            get {
                return ResourceManager.GetString("AA11025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (No preview image file.). 
        /// </summary>
        public static string AA110251 {
            get {
                return ResourceManager.GetString("AA110251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing data export.
        ///Encoding conversion error.
        ///Error code:11026。). 
        /// </summary>
        public static string AA11026 {
            get {
                return ResourceManager.GetString("AA11026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11027。). 
        /// </summary>
        public static string AA11027 {
            get {
                return ResourceManager.GetString("AA11027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11028。). 
        /// </summary>
        public static string AA11028 {
            get {
                return ResourceManager.GetString("AA11028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11029。). 
        /// </summary>
        public static string AA11029 {
            get {
                return ResourceManager.GetString("AA11029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11030。). 
        /// </summary>
        public static string AA11030 {
            get {
                return ResourceManager.GetString("AA11030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11031。). 
        /// </summary>
        public static string AA11031 {
            get {
                return ResourceManager.GetString("AA11031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11032。). 
        /// </summary>
        public static string AA11032 {
            get {
                return ResourceManager.GetString("AA11032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11033。). 
        /// </summary>
        public static string AA11033 {
            get {
                return ResourceManager.GetString("AA11033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Missing necessary parameters, please repeat again.
        ///Error code:11034。). 
        /// </summary>
        public static string AA11034 {
            get {
                return ResourceManager.GetString("AA11034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Target not exist.
        ///Error code:11035。). 
        /// </summary>
        public static string AA11035 {
            get {
                return ResourceManager.GetString("AA11035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Database updating error.
        ///Error code:11036。). 
        /// </summary>
        public static string AA11036 {
            get {
                return ResourceManager.GetString("AA11036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///Target not exist.
        ///Error code:11037。). 
        /// </summary>
        public static string AA11037 {
            get {
                return ResourceManager.GetString("AA11037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing to switch page.
        ///internal error.
        ///Error code:11038。). 
        /// </summary>
        public static string AA11038 {
            get {
                return ResourceManager.GetString("AA11038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Missing necessary parameters, please re-enter.
        ///Error code:11040。). 
        /// </summary>
        public static string AA11040 {
            get {
                return ResourceManager.GetString("AA11040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Invalid input value.
        ///Error code:11041.). 
        /// </summary>
        public static string AA11041 {
            get {
                return ResourceManager.GetString("AA11041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Invalid type.
        ///Error code:11042.). 
        /// </summary>
        public static string AA11042 {
            get {
                return ResourceManager.GetString("AA11042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Exists unused files can't be deleted.
        ///Error code:11044。). 
        /// </summary>
        public static string AA11043 {
            get {
                return ResourceManager.GetString("AA11043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Exists unused files can't be deleted.
        ///Error code:11044。). 
        /// </summary>
        public static string AA11044 {
            get {
                return ResourceManager.GetString("AA11044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Internal error.
        ///Error code:11045。). 
        /// </summary>
        public static string AA11045 {
            get {
                return ResourceManager.GetString("AA11045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã được bản địa hóa tương tự như (Error occurs when executing the playlist phonebook.
        ///Exists used files can't be deleted.
        ///Error code:11046.). 
        /// </summary>
        public static string AA11046 {
            get {
                return ResourceManager.GetString("AA11046", resourceCulture);
            }
        }
    }
}
