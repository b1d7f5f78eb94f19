/*
 * Shows and edits the option output connector types of the unit's product through a set of combo
 * boxes. The constructor collects the cmbOutputN boxes in numeric order. Subscribe stores the
 * unit, hooks its ProductChanged event, rebuilds visibility and choices, then loads the saved
 * types into the boxes. Only the first OptionOutputConnectorCount boxes are enabled and wired to
 * SetOptionConnector. When any one selection changes, SetOptionConnector writes the whole array
 * back to the product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    /// オプションコネクタの情報を編集するコントロールが含まれたパネル
    /// </summary>
    public partial class OptionConnectorPanel : UserControl
    {
        /// <summary>
        /// オプションコネクタに関する情報を取得あるいは保存に利用するコンボボックス
        /// </summary>
        List<ComboBox> OptionConnectorComboboxes { get; set; }

        /// <summary>
        /// 産業用ロボットユニットのデータ
        /// </summary>
        UnitData UnitData { get; set; }

        /// <summary>
        /// オプションコネクタ
        /// オプションコネクタを持たない場合は、InvalidOperationExceptionが発生する
        /// </summary>
        private IOptionConnector OptionConnector
        {
            get
            {
                // Throws rather than returning null, so callers check HasOptionConnector or the
                // product type before reading this property.
                if (UnitData == null) { throw new InvalidOperationException(); }
                if (!(UnitData.UnitProduct is IOptionConnector)) { throw new InvalidOperationException(); }
                return (IOptionConnector)UnitData.UnitProduct;
            }
        }

        /// <summary>
        /// Unlike OptionConnector, this reads UnitData without a null check, so Subscribe must have
        /// set UnitData before it is used.
        /// </summary>
        private bool HasOptionConnector { get { return UnitData.UnitProduct is IOptionConnector; } }

        /// <summary>
        /// オプションコネクタに関する情報を編集するUIコントロール
        /// </summary>
        public OptionConnectorPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it searches the children of groupBox1, which
            // exist only once the designer code has added them.
            SetOptionConnectorComboboxes();
        }

        /// <summary>
        /// 産業用ロボットユニットのデータ
        /// </summary>
        /// <param name="unitData">産業用ロボットユニットのデータ</param>
        internal void Subscribe(UnitData unitData)
        {
            UnitData = unitData;
            this.UnitData.ProductChanged += ChangeControls;
            // Choices are rebuilt before values are loaded, because InitCombobox clears and
            // refills each box's items, which would drop any selection made earlier.
            ChangeControls();
            OptionConnectorToControls();
        }

        private void ChangeControls(object sender, EventArgs e)
        {
            ChangeControls();
            OptionConnectorToControls();
        }

        private void ChangeControls()
        {
            ChangeVisible();
            InitCombobox();
        }

        /// <summary>
        /// ユーザーが変更するコンボボックスに対して、名前順にリスト格納する
        /// </summary>
        private void SetOptionConnectorComboboxes()
        {
            this.OptionConnectorComboboxes = new List<ComboBox>();
            foreach (Control control in this.groupBox1.Controls)
            {
                // Only controls named cmbOutput followed by digits, such as cmbOutput1 and
                // cmbOutput2, are collected; the labels are skipped.
                string pattern = "^cmbOutput[0-9]+$";
                if (Regex.IsMatch(control.Name, pattern))
                {
                    this.OptionConnectorComboboxes.Add((ComboBox)control);
                }
            }
            // Sorts by the numeric suffix, not the name string, so cmbOutput10 would follow
            // cmbOutput2; list index i then stands for output i+1.
            OptionConnectorComboboxes.Sort((ComboBox a, ComboBox b) =>
            {
                int a0 = int.Parse(a.Name.Replace("cmbOutput", ""));
                int b0 = int.Parse(b.Name.Replace("cmbOutput", ""));
                return a0 - b0;
            });
        }

        /// <summary>
        /// コンボボックスの初期化
        /// オプション出力コネクタ数によって有効状態が異なる
        /// </summary>
        private void InitCombobox()
        {
            if (!HasOptionConnector) { return; }
            var values = Enum.GetValues(typeof(OptionOutputConnectorType));
            int outputConnectorCount = OptionConnector.OptionOutputConnectorCount;
            for (int i = 0; i <= OptionConnectorComboboxes.Count - 1; i++)
            {
                ComboBox combobox = this.OptionConnectorComboboxes[i];
                combobox.Items.Clear();
                foreach (var value in values)
                {
                    combobox.Items.Add(value);
                }

                // Example: with a count of 1, box 0 (cmbOutput1) is enabled and hooked, and box 1
                // (cmbOutput2) is disabled. Removing the handler before adding it keeps exactly
                // one handler however often this runs.
                if (i + 1 <= outputConnectorCount)
                {
                    combobox.SelectedIndexChanged -= SetOptionConnector;
                    combobox.SelectedIndexChanged += SetOptionConnector;
                    combobox.Enabled = true;
                }
                else
                {
                    combobox.SelectedIndexChanged -= SetOptionConnector;
                    combobox.Enabled = false;
                }
            }
        }

        private void SetOptionConnector(object sender, EventArgs e)
        {
            SetOptionConnector();
        }

        /// <summary>
        /// オプションコネクタを持たない場合はreturnでメソッドから離脱する
        /// </summary>
        private void SetOptionConnector()
        {
            if (!(this.UnitData.UnitProduct is IOptionConnector)) { return; }
            // Replaces the whole array at once, built from every enabled box, not only the box
            // that changed.
            OptionConnector.OptionOutputConnectorTypes = GetOptionOutputConnectorTypes();
        }

        /// <summary>
        /// コンボボックスの選択値から保存する値に変換する
        /// </summary>
        /// <returns>保存する値</returns>
        private OptionOutputConnectorType[] GetOptionOutputConnectorTypes()
        {
            List<OptionOutputConnectorType> list = new List<OptionOutputConnectorType>();
            var saved = OptionConnector.OptionOutputConnectorTypes;
            // The result length equals OptionOutputConnectorCount, and entry i comes from the i-th
            // sorted box; for example, a count of 2 gives the selections of cmbOutput1 and
            // cmbOutput2.
            for (int i = 0; i <= OptionConnector.OptionOutputConnectorCount - 1; i++)
            {
                ComboBox combobox = this.OptionConnectorComboboxes[i];
                if (combobox.SelectedItem == null)
                {
                    list.Add(i < saved.Length ? saved[i] : default(OptionOutputConnectorType));
                }
                else
                {
                    list.Add((OptionOutputConnectorType)combobox.SelectedItem);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// オプションコネクタを持たない場合は、オプションコネクタの設定欄を非表示にする
        /// </summary>
        private void ChangeVisible()
        {
            this.Visible = HasOptionConnector;
        }

        private void OptionConnectorToControls()
        {
            if (!HasOptionConnector) { return; }
            int outputConnectorCount = OptionConnector.OptionOutputConnectorCount;
            var types = OptionConnector.OptionOutputConnectorTypes;
            for (int i = 0; i <= OptionConnectorComboboxes.Count - 1; i++)
            {
                // Stops at whichever is shorter, the saved array or the box list, so a short array
                // leaves later boxes unset.
                if (types.Length - 1 < i) { break; }
                ComboBox combobox = this.OptionConnectorComboboxes[i];
                // The handler is detached while SelectedItem is assigned so that loading does not
                // call SetOptionConnector and save an array while later boxes are still unset.
                combobox.SelectedIndexChanged -= SetOptionConnector;
                combobox.SelectedItem = types[i];
                combobox.SelectedIndexChanged += SetOptionConnector;
            }
        }
    }
}
