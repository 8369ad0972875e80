namespace Resources {
    
    
    public partial class AA {
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Lỗi hệ thống: Không thể tìm thấy file.
        /// </summary>
        public static string AA1503003 {
            get {
                return ResourceManager.GetString("AA1503003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tên đăng nhập hoặc mật khẩu không chính xác.
        /// </summary>
        public static string AA210001 {
            get {
                return ResourceManager.GetString("AA210001", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu cũ không đúng.
        /// </summary>
        public static string AA210002 {
            get {
                return ResourceManager.GetString("AA210002", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Lỗi hệ thống: Không tìm thấy người dùng.
        /// </summary>
        public static string AA210003 {
            get {
                return ResourceManager.GetString("AA210003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đã xảy ra lỗi khi mail tới người nhận i.
        /// </summary>
        public static string AA210006 {
            get {
                return ResourceManager.GetString("AA210006", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Chúc mừng bạn đã đăng ký để nhận thông tin.
        /// </summary>
        public static string AA2100901 {
            get {
                return ResourceManager.GetString("AA2100901", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Cảm ơn bạn đã đăng ký nhận thông tin từ Renverex Company. Chúng tôi sẽ
        ///  liên lạc với bạn trong thời gian sớm nhất.
        ///  Thanks for registering to receive information from Renverex Company. We will
        ///  contact you as soon as possible.
        /// </summary>
        public static string AA2100902 {
            get {
                return ResourceManager.GetString("AA2100902", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự BỘ PHẬN TƯ VẤN KHÁCH HÀNG RENVEREX
        ///  RENVEREX CUSTOMER CONSULTING DEPARTMENT.
        /// </summary>
        public static string AA2100903 {
            get {
                return ResourceManager.GetString("AA2100903", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Công ty TNHH thiết kế quảng cáo Renverex.
        ///  Renverex advertising design company.
        /// </summary>
        public static string AA2100904 {
            get {
                return ResourceManager.GetString("AA2100904", resourceCulture);
            }
        }
        
        public static string AA2100905 {
            get {
                return ResourceManager.GetString("AA2100905", resourceCulture);
            }
        }
        
        public static string AA2100906 {
            get {
                return ResourceManager.GetString("AA2100906", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Lỗi hệ thống.
        /// </summary>
        public static string AA210101 {
            get {
                return ResourceManager.GetString("AA210101", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý bình luận.
        /// </summary>
        public static string AA2101010 {
            get {
                return ResourceManager.GetString("AA2101010", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý danh mục.
        /// </summary>
        public static string AA2101011 {
            get {
                return ResourceManager.GetString("AA2101011", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý sản phẩm.
        /// </summary>
        public static string AA2101012 {
            get {
                return ResourceManager.GetString("AA2101012", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm khuyến mãi.
        /// </summary>
        public static string AA210101201 {
            get {
                return ResourceManager.GetString("AA210101201", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý liên hệ.
        /// </summary>
        public static string AA2101013 {
            get {
                return ResourceManager.GetString("AA2101013", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Liên hệ gửi.
        /// </summary>
        public static string AA21010130 {
            get {
                return ResourceManager.GetString("AA21010130", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Từ điền liên hệ.
        /// </summary>
        public static string AA21010131 {
            get {
                return ResourceManager.GetString("AA21010131", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Gửi những người quan tâm.
        /// </summary>
        public static string AA21010132 {
            get {
                return ResourceManager.GetString("AA21010132", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý tin tức.
        /// </summary>
        public static string AA210102 {
            get {
                return ResourceManager.GetString("AA210102", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh sách chủ đề.
        /// </summary>
        public static string AA21010201 {
            get {
                return ResourceManager.GetString("AA21010201", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh sách tin tức.
        /// </summary>
        public static string AA21010202 {
            get {
                return ResourceManager.GetString("AA21010202", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh sách bình luận.
        /// </summary>
        public static string AA21010203 {
            get {
                return ResourceManager.GetString("AA21010203", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh sách sản phẩm.
        /// </summary>
        public static string AA21010204 {
            get {
                return ResourceManager.GetString("AA21010204", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh sách sản phẩm khuyến mãi.
        /// </summary>
        public static string AA21010205 {
            get {
                return ResourceManager.GetString("AA21010205", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh sách liên hệ.
        /// </summary>
        public static string AA21010206 {
            get {
                return ResourceManager.GetString("AA21010206", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bình luận.
        /// </summary>
        public static string AA21010404 {
            get {
                return ResourceManager.GetString("AA21010404", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Chủ đề.
        /// </summary>
        public static string AA2101042 {
            get {
                return ResourceManager.GetString("AA2101042", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tin tức.
        /// </summary>
        public static string AA2101043 {
            get {
                return ResourceManager.GetString("AA2101043", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục.
        /// </summary>
        public static string AA2101044 {
            get {
                return ResourceManager.GetString("AA2101044", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm.
        /// </summary>
        public static string AA2101045 {
            get {
                return ResourceManager.GetString("AA2101045", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm khuyến mãi.
        /// </summary>
        public static string AA21010450 {
            get {
                return ResourceManager.GetString("AA21010450", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm khuyến mãi chưa chọn có chương trình.
        /// </summary>
        public static string AA210104501 {
            get {
                return ResourceManager.GetString("AA210104501", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm khuyến mãi chưa chọn không có chương trình.
        /// </summary>
        public static string AA210104502 {
            get {
                return ResourceManager.GetString("AA210104502", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm khuyến mãi chưa tạo.
        /// </summary>
        public static string AA210104503 {
            get {
                return ResourceManager.GetString("AA210104503", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Liên hệ.
        /// </summary>
        public static string AA2101046 {
            get {
                return ResourceManager.GetString("AA2101046", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Người quan tâm.
        /// </summary>
        public static string AA2101047 {
            get {
                return ResourceManager.GetString("AA2101047", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Kích Thước không được bỏ trống.
        /// </summary>
        public static string AA210105 {
            get {
                return ResourceManager.GetString("AA210105", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Hình Ảnh không được bỏ trống.
        /// </summary>
        public static string AA210106 {
            get {
                return ResourceManager.GetString("AA210106", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nhập tên hình ảnh.
        /// </summary>
        public static string AA210107 {
            get {
                return ResourceManager.GetString("AA210107", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tên Sản Phẩm không được bỏ trống.
        /// </summary>
        public static string AA210108 {
            get {
                return ResourceManager.GetString("AA210108", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh Mục Sản Phẩm không được bỏ trống.
        /// </summary>
        public static string AA210109 {
            get {
                return ResourceManager.GetString("AA210109", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tháp màu không được bỏ trống.
        /// </summary>
        public static string AA2101110 {
            get {
                return ResourceManager.GetString("AA2101110", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Màu Sắc không được bỏ trống.
        /// </summary>
        public static string AA2101111 {
            get {
                return ResourceManager.GetString("AA2101111", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Kích thước chữ không được bỏ trống.
        /// </summary>
        public static string AA2101112 {
            get {
                return ResourceManager.GetString("AA2101112", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số nguyên.
        /// </summary>
        public static string AA2101113 {
            get {
                return ResourceManager.GetString("AA2101113", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Cắt bỏ.
        /// </summary>
        public static string AA2101114 {
            get {
                return ResourceManager.GetString("AA2101114", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Định dạng chữ in đậm.
        /// </summary>
        public static string AA2101115 {
            get {
                return ResourceManager.GetString("AA2101115", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Định dạng chữ in nghiêng.
        /// </summary>
        public static string AA2101116 {
            get {
                return ResourceManager.GetString("AA2101116", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Định dạng chữ gạch chân.
        /// </summary>
        public static string AA2101117 {
            get {
                return ResourceManager.GetString("AA2101117", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Không tìm thấy chữ.
        /// </summary>
        public static string AA2101118 {
            get {
                return ResourceManager.GetString("AA2101118", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Ngôn Ngữ không được bỏ trống.
        /// </summary>
        public static string AA2101119 {
            get {
                return ResourceManager.GetString("AA2101119", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Vui lòng chọn ít nhất một ngôn ngữ.
        /// </summary>
        public static string AA2101120 {
            get {
                return ResourceManager.GetString("AA2101120", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Vui lòng chèn nội dung.
        /// </summary>
        public static string AA2101121 {
            get {
                return ResourceManager.GetString("AA2101121", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Trạng Thái Sẽ hiển thị khi chỉnh sản phẩm trong mục chỉnh sản phẩm.
        /// </summary>
        public static string AA2101122 {
            get {
                return ResourceManager.GetString("AA2101122", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Vui lòng chọn hình vẽ.
        /// </summary>
        public static string AA2101123 {
            get {
                return ResourceManager.GetString("AA2101123", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin truy cập phần mềm.
        /// </summary>
        public static string AA2110001 {
            get {
                return ResourceManager.GetString("AA2110001", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phát sinh bởi.
        /// </summary>
        public static string AA2110003 {
            get {
                return ResourceManager.GetString("AA2110003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phê duyệt người dùng.
        /// </summary>
        public static string AA2110101 {
            get {
                return ResourceManager.GetString("AA2110101", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phân quyền người dùng.
        /// </summary>
        public static string AA2110102 {
            get {
                return ResourceManager.GetString("AA2110102", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu mới không được bỏ trống.
        /// </summary>
        public static string AA2110103 {
            get {
                return ResourceManager.GetString("AA2110103", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đổi mật khẩu.
        /// </summary>
        public static string AA21101040 {
            get {
                return ResourceManager.GetString("AA21101040", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đổi mật khẩu thành công.
        /// </summary>
        public static string AA211010401 {
            get {
                return ResourceManager.GetString("AA211010401", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tài khoản đã được phê duyệt.
        /// </summary>
        public static string AA211010402 {
            get {
                return ResourceManager.GetString("AA211010402", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tài khoản đã được thu hồi.
        /// </summary>
        public static string AA211010403 {
            get {
                return ResourceManager.GetString("AA211010403", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phân quyền người dùng thành công.
        /// </summary>
        public static string AA211010404 {
            get {
                return ResourceManager.GetString("AA211010404", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa bình luận thành công.
        /// </summary>
        public static string AA211010405 {
            get {
                return ResourceManager.GetString("AA211010405", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa bình luận thành công.
        /// </summary>
        public static string AA211010406 {
            get {
                return ResourceManager.GetString("AA211010406", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thêm danh mục thành công.
        /// </summary>
        public static string AA211010407 {
            get {
                return ResourceManager.GetString("AA211010407", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa danh mục thành công.
        /// </summary>
        public static string AA211010408 {
            get {
                return ResourceManager.GetString("AA211010408", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa danh mục thành công.
        /// </summary>
        public static string AA211010409 {
            get {
                return ResourceManager.GetString("AA211010409", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thêm sản phẩm thành công.
        /// </summary>
        public static string AA211010410 {
            get {
                return ResourceManager.GetString("AA211010410", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa sản phẩm thành công.
        /// </summary>
        public static string AA211010411 {
            get {
                return ResourceManager.GetString("AA211010411", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa sản phẩm thành công.
        /// </summary>
        public static string AA211010412 {
            get {
                return ResourceManager.GetString("AA211010412", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập căn cước công dân.
        /// </summary>
        public static string AA220104 {
            get {
                return ResourceManager.GetString("AA220104", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập số điện thoại.
        /// </summary>
        public static string AA220105 {
            get {
                return ResourceManager.GetString("AA220105", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập Email.
        /// </summary>
        public static string AA220106 {
            get {
                return ResourceManager.GetString("AA220106", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập mật khẩu.
        /// </summary>
        public static string AA220107 {
            get {
                return ResourceManager.GetString("AA220107", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tài khoản không tồn tại.
        /// </summary>
        public static string AA220108 {
            get {
                return ResourceManager.GetString("AA220108", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập có ký tự đặc biệt.
        /// </summary>
        public static string AA220109 {
            get {
                return ResourceManager.GetString("AA220109", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập không được chứa khoảng trắng.
        /// </summary>
        public static string AA220110 {
            get {
                return ResourceManager.GetString("AA220110", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số căn cước công dân. Vui lòng nhập.
        /// </summary>
        public static string AA220111 {
            get {
                return ResourceManager.GetString("AA220111", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số điện thoại. Vui lòng nhập.
        /// </summary>
        public static string AA220112 {
            get {
                return ResourceManager.GetString("AA220112", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Email. Vui lòng nhập.
        /// </summary>
        public static string AA220113 {
            get {
                return ResourceManager.GetString("AA220113", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu. Vui lòng nhập.
        /// </summary>
        public static string AA220114 {
            get {
                return ResourceManager.GetString("AA220114", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu mới.
        /// </summary>
        public static string AA220115 {
            get {
                return ResourceManager.GetString("AA220115", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã xác nhận.
        /// </summary>
        public static string AA220116 {
            get {
                return ResourceManager.GetString("AA220116", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự mã nhập không đúng.
        /// </summary>
        public static string AA220117 {
            get {
                return ResourceManager.GetString("AA220117", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã nhập không được phép chứa khoảng trắng.
        /// </summary>
        public static string AA220118 {
            get {
                return ResourceManager.GetString("AA220118", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã xác nhận. Vui lòng nhập.
        /// </summary>
        public static string AA220119 {
            get {
                return ResourceManager.GetString("AA220119", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số căn cước công dân đã tồn tại.
        /// </summary>
        public static string AA300201 {
            get {
                return ResourceManager.GetString("AA300201", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số căn cước công dân phải đủ 12 số.
        /// </summary>
        public static string AA300202 {
            get {
                return ResourceManager.GetString("AA300202", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số điện thoại phải đủ 10 số.
        /// </summary>
        public static string AA300203 {
            get {
                return ResourceManager.GetString("AA300203", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số điện thoại đã tồn tại.
        /// </summary>
        public static string AA300204 {
            get {
                return ResourceManager.GetString("AA300204", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Email đã tồn tại.
        /// </summary>
        public static string AA300205 {
            get {
                return ResourceManager.GetString("AA300205", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã xác nhận đã được gửi đến Email của bạn! Vui lòng kiểm tra và nhập mã.
        /// </summary>
        public static string AA300206 {
            get {
                return ResourceManager.GetString("AA300206", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Liên hệ không tồn tại.
        /// </summary>
        public static string AA300207 {
            get {
                return ResourceManager.GetString("AA300207", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Người quan tâm không tồn tại.
        /// </summary>
        public static string AA300208 {
            get {
                return ResourceManager.GetString("AA300208", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự . Vui lòng chọn trước.
        /// </summary>
        public static string AA300209 {
            get {
                return ResourceManager.GetString("AA300209", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm không tồn tại.
        /// </summary>
        public static string AA300210 {
            get {
                return ResourceManager.GetString("AA300210", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm đã tồn tại.
        /// </summary>
        public static string AA300211 {
            get {
                return ResourceManager.GetString("AA300211", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số điện thoại chưa được đăng ký.
        /// </summary>
        public static string AA300212 {
            get {
                return ResourceManager.GetString("AA300212", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Email chưa được đăng ký.
        /// </summary>
        public static string AA300213 {
            get {
                return ResourceManager.GetString("AA300213", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số điện thoại đã được sử dụng.
        /// </summary>
        public static string AA300214 {
            get {
                return ResourceManager.GetString("AA300214", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Email đã được sử dụng.
        /// </summary>
        public static string AA300215 {
            get {
                return ResourceManager.GetString("AA300215", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bình luận không tồn tại.
        /// </summary>
        public static string AA300216 {
            get {
                return ResourceManager.GetString("AA300216", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Có lỗi xảy ra. Vui lòng liên hệ chúng tôi để được hỗ trợ.
        /// </summary>
        public static string AA300217 {
            get {
                return ResourceManager.GetString("AA300217", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục không tồn tại.
        /// </summary>
        public static string AA300218 {
            get {
                return ResourceManager.GetString("AA300218", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Vui lòng chọn danh mục trước.
        /// </summary>
        public static string AA300219 {
            get {
                return ResourceManager.GetString("AA300219", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Không xóa được danh mục <a href="javascript:;" data-toggle= ....
        /// </summary>
        public static string AA300220 {
            get {
                return ResourceManager.GetString("AA300220", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục bị trùng.
        /// </summary>
        public static string AA300221 {
            get {
                return ResourceManager.GetString("AA300221", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Không xóa được danh mục sản phẩm<a href="javascript:;" data-toggle  ....
        /// </summary>
        public static string AA300222 {
            get {
                return ResourceManager.GetString("AA300222", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Kích thước hình phải là số.
        /// </summary>
        public static string AA300223 {
            get {
                return ResourceManager.GetString("AA300223", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tháp màu phải là số.
        /// </summary>
        public static string AA300224 {
            get {
                return ResourceManager.GetString("AA300224", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Kích thước chữ phải là số.
        /// </summary>
        public static string AA300225 {
            get {
                return ResourceManager.GetString("AA300225", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phải chọn hình và
        ///  sản phẩm dùng để định vị.
        /// </summary>
        public static string AA300226 {
            get {
                return ResourceManager.GetString("AA300226", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đăng nhập thất bại.
        /// </summary>
        public static string AA3004001 {
            get {
                return ResourceManager.GetString("AA3004001", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đăng nhập thành công.
        /// </summary>
        public static string AA3004002 {
            get {
                return ResourceManager.GetString("AA3004002", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phê duyệt thành công.
        /// </summary>
        public static string AA3004003 {
            get {
                return ResourceManager.GetString("AA3004003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thu hồi thành công.
        /// </summary>
        public static string AA3004004 {
            get {
                return ResourceManager.GetString("AA3004004", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu cũ không đúng.
        /// </summary>
        public static string AA3004005 {
            get {
                return ResourceManager.GetString("AA3004005", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đổi mật khẩu thành công.
        /// </summary>
        public static string AA3004006 {
            get {
                return ResourceManager.GetString("AA3004006", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thêm thành công.
        /// </summary>
        public static string AA3004007 {
            get {
                return ResourceManager.GetString("AA3004007", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa thành công.
        /// </summary>
        public static string AA3004008 {
            get {
                return ResourceManager.GetString("AA3004008", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa thành công.
        /// </summary>
        public static string AA3004009 {
            get {
                return ResourceManager.GetString("AA3004009", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mã xác nhận đã được gửi đến Email của bạn! Vui lòng kiểm tra và nhập mã.
        /// </summary>
        public static string AA3004010 {
            get {
                return ResourceManager.GetString("AA3004010", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Gửi thông tin thất bại.
        /// </summary>
        public static string AA3004011 {
            get {
                return ResourceManager.GetString("AA3004011", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Gửi thông tin thành công.
        /// </summary>
        public static string AA3004012 {
            get {
                return ResourceManager.GetString("AA3004012", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Liên hệ.
        /// </summary>
        public static string AA3004013 {
            get {
                return ResourceManager.GetString("AA3004013", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đặt hàng.
        /// </summary>
        public static string AA3004014 {
            get {
                return ResourceManager.GetString("AA3004014", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nhận tin tức mới.
        /// </summary>
        public static string AA3004021 {
            get {
                return ResourceManager.GetString("AA3004021", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Người quan tâm.
        /// </summary>
        public static string AA30050013 {
            get {
                return ResourceManager.GetString("AA30050013", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bài viết.
        /// </summary>
        public static string AA3005003 {
            get {
                return ResourceManager.GetString("AA3005003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản trị viên.
        /// </summary>
        public static string AA3005004 {
            get {
                return ResourceManager.GetString("AA3005004", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xin chào.
        /// </summary>
        public static string AA3005005 {
            get {
                return ResourceManager.GetString("AA3005005", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đăng xuất.
        /// </summary>
        public static string AA3005006 {
            get {
                return ResourceManager.GetString("AA3005006", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đổi mật khẩu.
        /// </summary>
        public static string AA3005007 {
            get {
                return ResourceManager.GetString("AA3005007", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số căn cước công dân.
        /// </summary>
        public static string AA3005008 {
            get {
                return ResourceManager.GetString("AA3005008", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Số điện thoại.
        /// </summary>
        public static string AA3005009 {
            get {
                return ResourceManager.GetString("AA3005009", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Email.
        /// </summary>
        public static string AA3005010 {
            get {
                return ResourceManager.GetString("AA3005010", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quyền truy cập.
        /// </summary>
        public static string AA3005011 {
            get {
                return ResourceManager.GetString("AA3005011", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Ngày đăng ký.
        /// </summary>
        public static string AA3005012 {
            get {
                return ResourceManager.GetString("AA3005012", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thao tác.
        /// </summary>
        public static string AA3005013 {
            get {
                return ResourceManager.GetString("AA3005013", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phê duyệt.
        /// </summary>
        public static string AA3005014 {
            get {
                return ResourceManager.GetString("AA3005014", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thu hồi.
        /// </summary>
        public static string AA3005015 {
            get {
                return ResourceManager.GetString("AA3005015", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phân quyền.
        /// </summary>
        public static string AA3005016 {
            get {
                return ResourceManager.GetString("AA3005016", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu cũ.
        /// </summary>
        public static string AA3005017 {
            get {
                return ResourceManager.GetString("AA3005017", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu mới.
        /// </summary>
        public static string AA3005018 {
            get {
                return ResourceManager.GetString("AA3005018", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Gửi.
        /// </summary>
        public static string AA3005019 {
            get {
                return ResourceManager.GetString("AA3005019", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Hủy.
        /// </summary>
        public static string AA3005020 {
            get {
                return ResourceManager.GetString("AA3005020", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thêm mới.
        /// </summary>
        public static string AA3005021 {
            get {
                return ResourceManager.GetString("AA3005021", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Ảnh.
        /// </summary>
        public static string AA3005022 {
            get {
                return ResourceManager.GetString("AA3005022", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Chọn ảnh.
        /// </summary>
        public static string AA3005023 {
            get {
                return ResourceManager.GetString("AA3005023", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thay đổi mẫu.
        /// </summary>
        public static string AA3005024 {
            get {
                return ResourceManager.GetString("AA3005024", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa thiết kế.
        /// </summary>
        public static string AA3005025 {
            get {
                return ResourceManager.GetString("AA3005025", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin bạn nhập sai định dạng.
        /// </summary>
        public static string AA3006 {
            get {
                return ResourceManager.GetString("AA3006", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin không chính xác.
        /// </summary>
        public static string AA3006000 {
            get {
                return ResourceManager.GetString("AA3006000", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tên đăng nhập hoặc mật khẩu không chính xác.
        /// </summary>
        public static string AA3006001 {
            get {
                return ResourceManager.GetString("AA3006001", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn phê duyệt người dùng trên không.
        /// </summary>
        public static string AA3006002 {
            get {
                return ResourceManager.GetString("AA3006002", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn thu hồi người dùng trên không.
        /// </summary>
        public static string AA3006003 {
            get {
                return ResourceManager.GetString("AA3006003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Mật khẩu cũ không đúng.
        /// </summary>
        public static string AA3006004 {
            get {
                return ResourceManager.GetString("AA3006004", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn phân quyền người dùng trên không.
        /// </summary>
        public static string AA3006005 {
            get {
                return ResourceManager.GetString("AA3006005", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn thêm bình luận trên không.
        /// </summary>
        public static string AA3006006 {
            get {
                return ResourceManager.GetString("AA3006006", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn sửa bình luận trên không.
        /// </summary>
        public static string AA3006007 {
            get {
                return ResourceManager.GetString("AA3006007", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn xóa bình luận trên không.
        /// </summary>
        public static string AA3006008 {
            get {
                return ResourceManager.GetString("AA3006008", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn thêm danh mục trên không.
        /// </summary>
        public static string AA3006009 {
            get {
                return ResourceManager.GetString("AA3006009", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn sửa danh mục trên không.
        /// </summary>
        public static string AA3006010 {
            get {
                return ResourceManager.GetString("AA3006010", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn xóa danh mục trên không.
        /// </summary>
        public static string AA3006011 {
            get {
                return ResourceManager.GetString("AA3006011", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn thêm sản phẩm trên không.
        /// </summary>
        public static string AA3006012 {
            get {
                return ResourceManager.GetString("AA3006012", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn sửa sản phẩm trên không.
        /// </summary>
        public static string AA3006013 {
            get {
                return ResourceManager.GetString("AA3006013", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn xóa sản phẩm trên không.
        /// </summary>
        public static string AA3006014 {
            get {
                return ResourceManager.GetString("AA3006014", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn xóa thiết kế trên không?.
        /// </summary>
        public static string AA3006015 {
            get {
                return ResourceManager.GetString("AA3006015", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn gửi tin tức mới đến được quan tâm trên không.
        /// </summary>
        public static string AA3006017 {
            get {
                return ResourceManager.GetString("AA3006017", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn gửi thông tin liên hệ trên không ?.
        /// </summary>
        public static string AA3006018 {
            get {
                return ResourceManager.GetString("AA3006018", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn đặt hàng trên không ?.
        /// </summary>
        public static string AA3006019 {
            get {
                return ResourceManager.GetString("AA3006019", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có chắc chắn muốn nhận tin tức trên không ?.
        /// </summary>
        public static string AA3006020 {
            get {
                return ResourceManager.GetString("AA3006020", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thêm liên hệ.
        /// </summary>
        public static string AA3006021 {
            get {
                return ResourceManager.GetString("AA3006021", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa liên hệ.
        /// </summary>
        public static string AA3006022 {
            get {
                return ResourceManager.GetString("AA3006022", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa liên hệ.
        /// </summary>
        public static string AA3006023 {
            get {
                return ResourceManager.GetString("AA3006023", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Phí ship đồng giá cho hàng.
        /// </summary>
        public static string AA3006024 {
            get {
                return ResourceManager.GetString("AA3006024", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Liên hệ quản trị Renverex!.
        /// </summary>
        public static string AA33103 {
            get {
                return ResourceManager.GetString("AA33103", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự RENVEREX COMPANY -Website mua bán hàng trực tuyến@Tiki Thương mại điện tử.
        /// </summary>
        public static string AA33104 {
            get {
                return ResourceManager.GetString("AA33104", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự SẢN PHẨM CÙNG LOẠI.
        /// </summary>
        public static string AA3347 {
            get {
                return ResourceManager.GetString("AA3347", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự THÔNG TIN KHÁCH HÀNG.
        /// </summary>
        public static string AA3348 {
            get {
                return ResourceManager.GetString("AA3348", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự THÔNG TIN THAM KHẢO.
        /// </summary>
        public static string AA3350 {
            get {
                return ResourceManager.GetString("AA3350", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Công ty phát triển phần mềm RenveRex.
        /// </summary>
        public static string AA3351 {
            get {
                return ResourceManager.GetString("AA3351", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự RenveRex Software Development.
        /// </summary>
        public static string AA33512 {
            get {
                return ResourceManager.GetString("AA33512", resourceCulture);
            }
        }
        
        public static string AA3352 {
            get {
                return ResourceManager.GetString("AA3352", resourceCulture);
            }
        }
        
        public static string AA3353 {
            get {
                return ResourceManager.GetString("AA3353", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm bạn muốn đặt hàng.
        /// </summary>
        public static string AA3357 {
            get {
                return ResourceManager.GetString("AA3357", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nếu bạn chưa có tài khoản vui lòng bỏ qua phần này.
        /// </summary>
        public static string AA3381 {
            get {
                return ResourceManager.GetString("AA3381", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Đặt hàng.
        /// </summary>
        public static string AA3382 {
            get {
                return ResourceManager.GetString("AA3382", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tự thiết kế hộp giày.
        /// </summary>
        public static string AA352010 {
            get {
                return ResourceManager.GetString("AA352010", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thống kê.
        /// </summary>
        public static string AA352510 {
            get {
                return ResourceManager.GetString("AA352510", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý tài khoản.
        /// </summary>
        public static string AA400201 {
            get {
                return ResourceManager.GetString("AA400201", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn chưa phủ quyền truy cập.
        /// </summary>
        public static string AA400202 {
            get {
                return ResourceManager.GetString("AA400202", resourceCulture);
            }
        }
        
        public static string AA400203 {
            get {
                return ResourceManager.GetString("AA400203", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa thông tin tài khoản.
        /// </summary>
        public static string AA400204 {
            get {
                return ResourceManager.GetString("AA400204", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa tài khoản.
        /// </summary>
        public static string AA400205 {
            get {
                return ResourceManager.GetString("AA400205", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn thu hồi tài khoản trên.
        /// </summary>
        public static string AA400206 {
            get {
                return ResourceManager.GetString("AA400206", resourceCulture);
            }
        }
        
        public static string AA400207 {
            get {
                return ResourceManager.GetString("AA400207", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn phê duyệt tài khoản trên.
        /// </summary>
        public static string AA400208 {
            get {
                return ResourceManager.GetString("AA400208", resourceCulture);
            }
        }
        
        public static string AA400209 {
            get {
                return ResourceManager.GetString("AA400209", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa tài khoản trên.
        /// </summary>
        public static string AA400210 {
            get {
                return ResourceManager.GetString("AA400210", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin truy cập.
        /// </summary>
        public static string AA400220 {
            get {
                return ResourceManager.GetString("AA400220", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý thông tin truy cập.
        /// </summary>
        public static string AA400221 {
            get {
                return ResourceManager.GetString("AA400221", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Địa chỉ.
        /// </summary>
        public static string AA400223 {
            get {
                return ResourceManager.GetString("AA400223", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin trình duyệt.
        /// </summary>
        public static string AA400224 {
            get {
                return ResourceManager.GetString("AA400224", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thời gian truy cập.
        /// </summary>
        public static string AA400225 {
            get {
                return ResourceManager.GetString("AA400225", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Người tạo.
        /// </summary>
        public static string AA400226 {
            get {
                return ResourceManager.GetString("AA400226", resourceCulture);
            }
        }
        
        public static string AA400227 {
            get {
                return ResourceManager.GetString("AA400227", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thêm ảnh.
        /// </summary>
        public static string AA400233 {
            get {
                return ResourceManager.GetString("AA400233", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa thông tin truy cập.
        /// </summary>
        public static string AA400235 {
            get {
                return ResourceManager.GetString("AA400235", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bình luận sản phẩm.
        /// </summary>
        public static string AA400301 {
            get {
                return ResourceManager.GetString("AA400301", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý bình luận sản phẩm.
        /// </summary>
        public static string AA400302 {
            get {
                return ResourceManager.GetString("AA400302", resourceCulture);
            }
        }
        
        public static string AA400303 {
            get {
                return ResourceManager.GetString("AA400303", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thời gian bình luận.
        /// </summary>
        public static string AA400304 {
            get {
                return ResourceManager.GetString("AA400304", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa bình luận.
        /// </summary>
        public static string AA400305 {
            get {
                return ResourceManager.GetString("AA400305", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa bình luận.
        /// </summary>
        public static string AA400306 {
            get {
                return ResourceManager.GetString("AA400306", resourceCulture);
            }
        }
        
        public static string AA400307 {
            get {
                return ResourceManager.GetString("AA400307", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Ảnh.
        /// </summary>
        public static string AA400308 {
            get {
                return ResourceManager.GetString("AA400308", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa bình luận trên.
        /// </summary>
        public static string AA400309 {
            get {
                return ResourceManager.GetString("AA400309", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nội dung.
        /// </summary>
        public static string AA400310 {
            get {
                return ResourceManager.GetString("AA400310", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục.
        /// </summary>
        public static string AA400401 {
            get {
                return ResourceManager.GetString("AA400401", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý danh mục sản phẩm.
        /// </summary>
        public static string AA400402 {
            get {
                return ResourceManager.GetString("AA400402", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin.
        /// </summary>
        public static string AA400403 {
            get {
                return ResourceManager.GetString("AA400403", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa danh mục.
        /// </summary>
        public static string AA400404 {
            get {
                return ResourceManager.GetString("AA400404", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa danh mục.
        /// </summary>
        public static string AA400405 {
            get {
                return ResourceManager.GetString("AA400405", resourceCulture);
            }
        }
        
        public static string AA400406 {
            get {
                return ResourceManager.GetString("AA400406", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Định vị.
        /// </summary>
        public static string AA400407 {
            get {
                return ResourceManager.GetString("AA400407", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa danh mục trên.
        /// </summary>
        public static string AA400408 {
            get {
                return ResourceManager.GetString("AA400408", resourceCulture);
            }
        }
        
        public static string AA400409 {
            get {
                return ResourceManager.GetString("AA400409", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nội dung.
        /// </summary>
        public static string AA400410 {
            get {
                return ResourceManager.GetString("AA400410", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sản phẩm.
        /// </summary>
        public static string AA400501 {
            get {
                return ResourceManager.GetString("AA400501", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa sản phẩm.
        /// </summary>
        public static string AA400601 {
            get {
                return ResourceManager.GetString("AA400601", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa sản phẩm.
        /// </summary>
        public static string AA400602 {
            get {
                return ResourceManager.GetString("AA400602", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa sản phẩm trên.
        /// </summary>
        public static string AA400608 {
            get {
                return ResourceManager.GetString("AA400608", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục.
        /// </summary>
        public static string AA400801 {
            get {
                return ResourceManager.GetString("AA400801", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa danh mục sản phẩm.
        /// </summary>
        public static string AA400802 {
            get {
                return ResourceManager.GetString("AA400802", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Người quan tâm.
        /// </summary>
        public static string AA400905 {
            get {
                return ResourceManager.GetString("AA400905", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Gửi tin tức mới đến.
        /// </summary>
        public static string AA400906 {
            get {
                return ResourceManager.GetString("AA400906", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bình luận bài viết.
        /// </summary>
        public static string AA4010_001 {
            get {
                return ResourceManager.GetString("AA4010_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý bình luận bài viết.
        /// </summary>
        public static string AA4010_002 {
            get {
                return ResourceManager.GetString("AA4010_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thời gian bình luận.
        /// </summary>
        public static string AA4010_003 {
            get {
                return ResourceManager.GetString("AA4010_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa bình luận.
        /// </summary>
        public static string AA4010_004 {
            get {
                return ResourceManager.GetString("AA4010_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa bình luận.
        /// </summary>
        public static string AA4010_005 {
            get {
                return ResourceManager.GetString("AA4010_005", resourceCulture);
            }
        }
        
        public static string AA4010_006 {
            get {
                return ResourceManager.GetString("AA4010_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Ảnh.
        /// </summary>
        public static string AA4010_007 {
            get {
                return ResourceManager.GetString("AA4010_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa bình luận trên.
        /// </summary>
        public static string AA4010_008 {
            get {
                return ResourceManager.GetString("AA4010_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nội dung.
        /// </summary>
        public static string AA4010_009 {
            get {
                return ResourceManager.GetString("AA4010_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục.
        /// </summary>
        public static string AA4010_010 {
            get {
                return ResourceManager.GetString("AA4010_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý danh mục bài viết.
        /// </summary>
        public static string AA4010_011 {
            get {
                return ResourceManager.GetString("AA4010_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin.
        /// </summary>
        public static string AA4010_012 {
            get {
                return ResourceManager.GetString("AA4010_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa danh mục.
        /// </summary>
        public static string AA4010_013 {
            get {
                return ResourceManager.GetString("AA4010_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa danh mục.
        /// </summary>
        public static string AA4010_014 {
            get {
                return ResourceManager.GetString("AA4010_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục.
        /// </summary>
        public static string AA4010_015 {
            get {
                return ResourceManager.GetString("AA4010_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa danh mục trên.
        /// </summary>
        public static string AA4010_016 {
            get {
                return ResourceManager.GetString("AA4010_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bài viết.
        /// </summary>
        public static string AA4010_017 {
            get {
                return ResourceManager.GetString("AA4010_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý bài viết.
        /// </summary>
        public static string AA4010_018 {
            get {
                return ResourceManager.GetString("AA4010_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Danh mục.
        /// </summary>
        public static string AA4010_019 {
            get {
                return ResourceManager.GetString("AA4010_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thông tin.
        /// </summary>
        public static string AA4010_020 {
            get {
                return ResourceManager.GetString("AA4010_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Sửa bài viết.
        /// </summary>
        public static string AA4010_021 {
            get {
                return ResourceManager.GetString("AA4010_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Xóa bài viết.
        /// </summary>
        public static string AA4010_022 {
            get {
                return ResourceManager.GetString("AA4010_022", resourceCulture);
            }
        }
        
        public static string AA4010_023 {
            get {
                return ResourceManager.GetString("AA4010_023", resourceCulture);
            }
        }
        
        public static string AA4010_024 {
            get {
                return ResourceManager.GetString("AA4010_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Bạn có muốn xóa bài viết trên.
        /// </summary>
        public static string AA4010_025 {
            get {
                return ResourceManager.GetString("AA4010_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Tiêu đề.
        /// </summary>
        public static string AA4010_028 {
            get {
                return ResourceManager.GetString("AA4010_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Nội dung.
        /// </summary>
        public static string AA4010_029 {
            get {
                return ResourceManager.GetString("AA4010_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Liên hệ.
        /// </summary>
        public static string AA4020_001 {
            get {
                return ResourceManager.GetString("AA4020_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Quản lý thông tin liên hệ.
        /// </summary>
        public static string AA4020_002 {
            get {
                return ResourceManager.GetString("AA4020_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Tra cứu một chuỗi bản địa hóa tương tự Thời gian gửi.
        /// </summary>
        public static string AA4020_003 {
            get {
                return ResourceManager.GetString("AA4020_003", resourceCulture);
            }
        }
    }
}
