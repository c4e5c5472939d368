namespace Zenvitor.AudioRecorder
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceEditor {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceEditor() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvitor.AudioRecorder.Resource.ResourceEditor", typeof(ResourceEditor).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap appendsoundfile_hover {
            get {
                object obj = ResourceManager.GetObject("appendsoundfile_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap appendsoundfile_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("appendsoundfile_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap appendsoundfile_normal {
            get {
                object obj = ResourceManager.GetObject("appendsoundfile_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap appendsoundfile_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("appendsoundfile_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_hover {
            get {
                object obj = ResourceManager.GetObject("close_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("close_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_normal {
            get {
                object obj = ResourceManager.GetObject("close_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("close_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap concel_editor_hover {
            get {
                object obj = ResourceManager.GetObject("concel_editor_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap concel_editor_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("concel_editor_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap concel_editor_normal {
            get {
                object obj = ResourceManager.GetObject("concel_editor_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap concel_editor_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("concel_editor_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap copy_hover {
            get {
                object obj = ResourceManager.GetObject("copy_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap copy_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("copy_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap copy_normal {
            get {
                object obj = ResourceManager.GetObject("copy_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap copy_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("copy_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cut_hover {
            get {
                object obj = ResourceManager.GetObject("cut_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cut_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("cut_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cut_normal {
            get {
                object obj = ResourceManager.GetObject("cut_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cut_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("cut_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap deleteselection_hover {
            get {
                object obj = ResourceManager.GetObject("deleteselection_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap deleteselection_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("deleteselection_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap deleteselection_normal {
            get {
                object obj = ResourceManager.GetObject("deleteselection_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap deleteselection_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("deleteselection_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_editor {
            get {
                object obj = ResourceManager.GetObject("edit_editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_editor_x2 {
            get {
                object obj = ResourceManager.GetObject("edit_editor_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_editor_disable {
            get {
                object obj = ResourceManager.GetObject("export_editor_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_editor_disable_x2 {
            get {
                object obj = ResourceManager.GetObject("export_editor_disable_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_editor_hover {
            get {
                object obj = ResourceManager.GetObject("export_editor_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_editor_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("export_editor_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_editor_normal {
            get {
                object obj = ResourceManager.GetObject("export_editor_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_editor_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("export_editor_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_editor {
            get {
                object obj = ResourceManager.GetObject("file_editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_editor_x2 {
            get {
                object obj = ResourceManager.GetObject("file_editor_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_editor {
            get {
                object obj = ResourceManager.GetObject("help_editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_editor_x2 {
            get {
                object obj = ResourceManager.GetObject("help_editor_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap howtouse_hover {
            get {
                object obj = ResourceManager.GetObject("howtouse_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap howtouse_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("howtouse_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap howtouse_normal {
            get {
                object obj = ResourceManager.GetObject("howtouse_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap howtouse_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("howtouse_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap insertsoundfile_hover {
            get {
                object obj = ResourceManager.GetObject("insertsoundfile_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap insertsoundfile_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("insertsoundfile_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap insertsoundfile_normal {
            get {
                object obj = ResourceManager.GetObject("insertsoundfile_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap insertsoundfile_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("insertsoundfile_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invertselection_hover {
            get {
                object obj = ResourceManager.GetObject("invertselection_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invertselection_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("invertselection_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invertselection_normal {
            get {
                object obj = ResourceManager.GetObject("invertselection_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invertselection_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("invertselection_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap load_file_editor {
            get {
                object obj = ResourceManager.GetObject("load_file_editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap load_file_editor_x2 {
            get {
                object obj = ResourceManager.GetObject("load_file_editor_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap load_file_hover {
            get {
                object obj = ResourceManager.GetObject("load_file_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap load_file_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("load_file_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap load_file_normal {
            get {
                object obj = ResourceManager.GetObject("load_file_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap load_file_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("load_file_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mixsoundfile_hover {
            get {
                object obj = ResourceManager.GetObject("mixsoundfile_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mixsoundfile_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("mixsoundfile_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mixsoundfile_normal {
            get {
                object obj = ResourceManager.GetObject("mixsoundfile_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mixsoundfile_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("mixsoundfile_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap overwritewithsoundfile_hover {
            get {
                object obj = ResourceManager.GetObject("overwritewithsoundfile_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap overwritewithsoundfile_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("overwritewithsoundfile_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap overwritewithsoundfile_normal {
            get {
                object obj = ResourceManager.GetObject("overwritewithsoundfile_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap overwritewithsoundfile_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("overwritewithsoundfile_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteappend_hover {
            get {
                object obj = ResourceManager.GetObject("pasteappend_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteappend_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("pasteappend_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteappend_normal {
            get {
                object obj = ResourceManager.GetObject("pasteappend_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteappend_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("pasteappend_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteinsert_hover {
            get {
                object obj = ResourceManager.GetObject("pasteinsert_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteinsert_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("pasteinsert_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteinsert_normal {
            get {
                object obj = ResourceManager.GetObject("pasteinsert_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pasteinsert_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("pasteinsert_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pastemix_hover {
            get {
                object obj = ResourceManager.GetObject("pastemix_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pastemix_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("pastemix_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pastemix_normal {
            get {
                object obj = ResourceManager.GetObject("pastemix_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pastemix_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("pastemix_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_editor_down {
            get {
                object obj = ResourceManager.GetObject("pause_editor_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_editor_down_x2 {
            get {
                object obj = ResourceManager.GetObject("pause_editor_down_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_editor_hover {
            get {
                object obj = ResourceManager.GetObject("pause_editor_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_editor_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("pause_editor_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_editor_normal {
            get {
                object obj = ResourceManager.GetObject("pause_editor_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_editor_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("pause_editor_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_disable {
            get {
                object obj = ResourceManager.GetObject("play_editor_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_disable_x2 {
            get {
                object obj = ResourceManager.GetObject("play_editor_disable_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_down {
            get {
                object obj = ResourceManager.GetObject("play_editor_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_down_x2 {
            get {
                object obj = ResourceManager.GetObject("play_editor_down_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_hover {
            get {
                object obj = ResourceManager.GetObject("play_editor_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("play_editor_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_normal {
            get {
                object obj = ResourceManager.GetObject("play_editor_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_editor_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("play_editor_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_disable {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_disable_x2 {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_disable_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_down {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_down_x2 {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_down_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_hover {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_normal {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playselect_editor_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("playselect_editor_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap reducetoselection_hover {
            get {
                object obj = ResourceManager.GetObject("reducetoselection_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap reducetoselection_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("reducetoselection_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap reducetoselection_normal {
            get {
                object obj = ResourceManager.GetObject("reducetoselection_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap reducetoselection_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("reducetoselection_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap saveas_hover {
            get {
                object obj = ResourceManager.GetObject("saveas_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap saveas_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("saveas_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap saveas_normal {
            get {
                object obj = ResourceManager.GetObject("saveas_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap saveas_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("saveas_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap selectall_hover {
            get {
                object obj = ResourceManager.GetObject("selectall_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap selectall_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("selectall_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap selectall_normal {
            get {
                object obj = ResourceManager.GetObject("selectall_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap selectall_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("selectall_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_disable {
            get {
                object obj = ResourceManager.GetObject("stop_editor_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_disable_x2 {
            get {
                object obj = ResourceManager.GetObject("stop_editor_disable_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_down {
            get {
                object obj = ResourceManager.GetObject("stop_editor_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_down_x2 {
            get {
                object obj = ResourceManager.GetObject("stop_editor_down_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_hover {
            get {
                object obj = ResourceManager.GetObject("stop_editor_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("stop_editor_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_normal {
            get {
                object obj = ResourceManager.GetObject("stop_editor_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_editor_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("stop_editor_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_editor {
            get {
                object obj = ResourceManager.GetObject("tool_editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tool_editor_x2 {
            get {
                object obj = ResourceManager.GetObject("tool_editor_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zooltoselection_hover {
            get {
                object obj = ResourceManager.GetObject("zooltoselection_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zooltoselection_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("zooltoselection_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zooltoselection_normal {
            get {
                object obj = ResourceManager.GetObject("zooltoselection_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zooltoselection_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("zooltoselection_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoom_editor {
            get {
                object obj = ResourceManager.GetObject("zoom_editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoom_editor_x2 {
            get {
                object obj = ResourceManager.GetObject("zoom_editor_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomin_down {
            get {
                object obj = ResourceManager.GetObject("zoomin_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomin_down_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomin_down_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomin_hover {
            get {
                object obj = ResourceManager.GetObject("zoomin_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomin_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomin_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomin_normal {
            get {
                object obj = ResourceManager.GetObject("zoomin_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomin_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomin_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_down {
            get {
                object obj = ResourceManager.GetObject("zoomout_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_down_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomout_down_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_hover {
            get {
                object obj = ResourceManager.GetObject("zoomout_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomout_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_normal {
            get {
                object obj = ResourceManager.GetObject("zoomout_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomout_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomout_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomtofullwave_hover {
            get {
                object obj = ResourceManager.GetObject("zoomtofullwave_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomtofullwave_hover_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomtofullwave_hover_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomtofullwave_normal {
            get {
                object obj = ResourceManager.GetObject("zoomtofullwave_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zoomtofullwave_normal_x2 {
            get {
                object obj = ResourceManager.GetObject("zoomtofullwave_normal_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
