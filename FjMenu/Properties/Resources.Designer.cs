namespace FjMenu.Properties {
    /// <summary>
    ///   リソースのローカライズなどに使用する、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FjMenu.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap C_click {
            get {
                object obj = ResourceManager.GetObject("C_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap C_focus_mouseover {
            get {
                object obj = ResourceManager.GetObject("C_focus_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap C_normal {
            get {
                object obj = ResourceManager.GetObject("C_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap E_click {
            get {
                object obj = ResourceManager.GetObject("E_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap E_focus_mouseover {
            get {
                object obj = ResourceManager.GetObject("E_focus_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap E_normal {
            get {
                object obj = ResourceManager.GetObject("E_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon pelvitia_menu {
            get {
                object obj = ResourceManager.GetObject("pelvitia_menu", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_click {
            get {
                object obj = ResourceManager.GetObject("L1_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_click2 {
            get {
                object obj = ResourceManager.GetObject("L1_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_focus {
            get {
                object obj = ResourceManager.GetObject("L1_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_focus2 {
            get {
                object obj = ResourceManager.GetObject("L1_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_mouseover {
            get {
                object obj = ResourceManager.GetObject("L1_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("L1_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_normal {
            get {
                object obj = ResourceManager.GetObject("L1_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L1_normal2 {
            get {
                object obj = ResourceManager.GetObject("L1_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_click {
            get {
                object obj = ResourceManager.GetObject("L2_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_click2 {
            get {
                object obj = ResourceManager.GetObject("L2_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_focus {
            get {
                object obj = ResourceManager.GetObject("L2_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_focus2 {
            get {
                object obj = ResourceManager.GetObject("L2_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_mouseover {
            get {
                object obj = ResourceManager.GetObject("L2_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("L2_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_normal {
            get {
                object obj = ResourceManager.GetObject("L2_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L2_normal2 {
            get {
                object obj = ResourceManager.GetObject("L2_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_click {
            get {
                object obj = ResourceManager.GetObject("L3_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_click2 {
            get {
                object obj = ResourceManager.GetObject("L3_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_focus {
            get {
                object obj = ResourceManager.GetObject("L3_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_focus2 {
            get {
                object obj = ResourceManager.GetObject("L3_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_mouseover {
            get {
                object obj = ResourceManager.GetObject("L3_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("L3_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_normal {
            get {
                object obj = ResourceManager.GetObject("L3_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L3_normal2 {
            get {
                object obj = ResourceManager.GetObject("L3_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_click {
            get {
                object obj = ResourceManager.GetObject("L4_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_click2 {
            get {
                object obj = ResourceManager.GetObject("L4_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_focus {
            get {
                object obj = ResourceManager.GetObject("L4_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_focus2 {
            get {
                object obj = ResourceManager.GetObject("L4_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_mouseover {
            get {
                object obj = ResourceManager.GetObject("L4_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("L4_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_normal {
            get {
                object obj = ResourceManager.GetObject("L4_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L4_normal2 {
            get {
                object obj = ResourceManager.GetObject("L4_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_click {
            get {
                object obj = ResourceManager.GetObject("L5_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_click2 {
            get {
                object obj = ResourceManager.GetObject("L5_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_focus {
            get {
                object obj = ResourceManager.GetObject("L5_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_focus2 {
            get {
                object obj = ResourceManager.GetObject("L5_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_mouseover {
            get {
                object obj = ResourceManager.GetObject("L5_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("L5_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_normal {
            get {
                object obj = ResourceManager.GetObject("L5_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L5_normal2 {
            get {
                object obj = ResourceManager.GetObject("L5_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap large_background {
            get {
                object obj = ResourceManager.GetObject("large_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap large_background2 {
            get {
                object obj = ResourceManager.GetObject("large_background2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_click {
            get {
                object obj = ResourceManager.GetObject("Lb_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_click2 {
            get {
                object obj = ResourceManager.GetObject("Lb_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_focus {
            get {
                object obj = ResourceManager.GetObject("Lb_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_focus2 {
            get {
                object obj = ResourceManager.GetObject("Lb_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_mouseover {
            get {
                object obj = ResourceManager.GetObject("Lb_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("Lb_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_normal {
            get {
                object obj = ResourceManager.GetObject("Lb_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lb_normal2 {
            get {
                object obj = ResourceManager.GetObject("Lb_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_click {
            get {
                object obj = ResourceManager.GetObject("Ldefault_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_click4 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_click4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_focus {
            get {
                object obj = ResourceManager.GetObject("Ldefault_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_focus4 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_focus4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_mouseover {
            get {
                object obj = ResourceManager.GetObject("Ldefault_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_mouseover3 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_mouseover3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_mouseover4 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_mouseover4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_normal {
            get {
                object obj = ResourceManager.GetObject("Ldefault_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_normal2 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_normal3 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_normal3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ldefault_normal4 {
            get {
                object obj = ResourceManager.GetObject("Ldefault_normal4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap line {
            get {
                object obj = ResourceManager.GetObject("line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_click {
            get {
                object obj = ResourceManager.GetObject("Ln_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_click2 {
            get {
                object obj = ResourceManager.GetObject("Ln_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_focus {
            get {
                object obj = ResourceManager.GetObject("Ln_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_focus2 {
            get {
                object obj = ResourceManager.GetObject("Ln_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_mouseover {
            get {
                object obj = ResourceManager.GetObject("Ln_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("Ln_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_normal {
            get {
                object obj = ResourceManager.GetObject("Ln_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ln_normal2 {
            get {
                object obj = ResourceManager.GetObject("Ln_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_click {
            get {
                object obj = ResourceManager.GetObject("S1_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_click2 {
            get {
                object obj = ResourceManager.GetObject("S1_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_focus {
            get {
                object obj = ResourceManager.GetObject("S1_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_focus2 {
            get {
                object obj = ResourceManager.GetObject("S1_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_mouseover {
            get {
                object obj = ResourceManager.GetObject("S1_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("S1_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_normal {
            get {
                object obj = ResourceManager.GetObject("S1_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S1_normal2 {
            get {
                object obj = ResourceManager.GetObject("S1_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_click {
            get {
                object obj = ResourceManager.GetObject("S2_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_click2 {
            get {
                object obj = ResourceManager.GetObject("S2_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_focus {
            get {
                object obj = ResourceManager.GetObject("S2_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_focus2 {
            get {
                object obj = ResourceManager.GetObject("S2_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_mouseover {
            get {
                object obj = ResourceManager.GetObject("S2_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("S2_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_normal {
            get {
                object obj = ResourceManager.GetObject("S2_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S2_normal2 {
            get {
                object obj = ResourceManager.GetObject("S2_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_click {
            get {
                object obj = ResourceManager.GetObject("S3_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_click2 {
            get {
                object obj = ResourceManager.GetObject("S3_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_focus {
            get {
                object obj = ResourceManager.GetObject("S3_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_focus2 {
            get {
                object obj = ResourceManager.GetObject("S3_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_mouseover {
            get {
                object obj = ResourceManager.GetObject("S3_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("S3_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_normal {
            get {
                object obj = ResourceManager.GetObject("S3_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S3_normal2 {
            get {
                object obj = ResourceManager.GetObject("S3_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_click {
            get {
                object obj = ResourceManager.GetObject("S4_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_click2 {
            get {
                object obj = ResourceManager.GetObject("S4_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_focus {
            get {
                object obj = ResourceManager.GetObject("S4_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_focus2 {
            get {
                object obj = ResourceManager.GetObject("S4_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_mouseover {
            get {
                object obj = ResourceManager.GetObject("S4_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("S4_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_normal {
            get {
                object obj = ResourceManager.GetObject("S4_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S4_normal2 {
            get {
                object obj = ResourceManager.GetObject("S4_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_click {
            get {
                object obj = ResourceManager.GetObject("S5_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_click2 {
            get {
                object obj = ResourceManager.GetObject("S5_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_focus {
            get {
                object obj = ResourceManager.GetObject("S5_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_focus2 {
            get {
                object obj = ResourceManager.GetObject("S5_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_mouseover {
            get {
                object obj = ResourceManager.GetObject("S5_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("S5_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_normal {
            get {
                object obj = ResourceManager.GetObject("S5_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S5_normal2 {
            get {
                object obj = ResourceManager.GetObject("S5_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_click {
            get {
                object obj = ResourceManager.GetObject("Sb_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_click2 {
            get {
                object obj = ResourceManager.GetObject("Sb_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_focus {
            get {
                object obj = ResourceManager.GetObject("Sb_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_focus2 {
            get {
                object obj = ResourceManager.GetObject("Sb_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_mouseover {
            get {
                object obj = ResourceManager.GetObject("Sb_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("Sb_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_normal {
            get {
                object obj = ResourceManager.GetObject("Sb_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sb_normal2 {
            get {
                object obj = ResourceManager.GetObject("Sb_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_click {
            get {
                object obj = ResourceManager.GetObject("Sdefault_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_click2 {
            get {
                object obj = ResourceManager.GetObject("Sdefault_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_focus {
            get {
                object obj = ResourceManager.GetObject("Sdefault_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_focus2 {
            get {
                object obj = ResourceManager.GetObject("Sdefault_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_mouseover {
            get {
                object obj = ResourceManager.GetObject("Sdefault_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("Sdefault_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_normal {
            get {
                object obj = ResourceManager.GetObject("Sdefault_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sdefault_normal2 {
            get {
                object obj = ResourceManager.GetObject("Sdefault_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_background {
            get {
                object obj = ResourceManager.GetObject("small_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_background2 {
            get {
                object obj = ResourceManager.GetObject("small_background2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_click {
            get {
                object obj = ResourceManager.GetObject("Sn_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_click2 {
            get {
                object obj = ResourceManager.GetObject("Sn_click2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_focus {
            get {
                object obj = ResourceManager.GetObject("Sn_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_focus2 {
            get {
                object obj = ResourceManager.GetObject("Sn_focus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_mouseover {
            get {
                object obj = ResourceManager.GetObject("Sn_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_mouseover2 {
            get {
                object obj = ResourceManager.GetObject("Sn_mouseover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_normal {
            get {
                object obj = ResourceManager.GetObject("Sn_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sn_normal2 {
            get {
                object obj = ResourceManager.GetObject("Sn_normal2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap V_click {
            get {
                object obj = ResourceManager.GetObject("V_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap V_focus_mouseover {
            get {
                object obj = ResourceManager.GetObject("V_focus_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap V_normal {
            get {
                object obj = ResourceManager.GetObject("V_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
