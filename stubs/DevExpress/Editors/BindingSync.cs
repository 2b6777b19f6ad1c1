// Stand-in for DevExpress: keeps Binding("EditValue"/"Text"/"Tag", ...) of an editor in step with its data source both ways,
// as the original editors do on .NET (Mono's Binding pulls only on Validating and does not follow row edits; on .NET
// EndCurrentEdit pulls a bound Tag, which has no change event, so here a Tag set reaches the row at once).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit
    {
        readonly Dictionary<Binding, BindingManagerBase> hooked = new Dictionary<Binding, BindingManagerBase>();
        bool pushing, bindingsHooked;

        static bool IsSynced(Binding b) { return b.PropertyName == "EditValue" || b.PropertyName == "Text" || b.PropertyName == "Tag"; }

        [Bindable(true)]
        public new object Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; if (DataBindings.Count > 0) WriteToSource(true); }
        }

        void HookBindings()
        {
            UnhookBindings();
            var ctx = BindingContext;
            if (ctx == null) return;
            foreach (Binding b in DataBindings)
            {
                if (!IsSynced(b)) continue;
                BindingManagerBase bm;
                try { bm = ctx[b.DataSource, b.BindingMemberInfo.BindingPath]; } catch (Exception) { continue; }
                // Any DataSourceUpdateMode the caller set on this Binding is overwritten with
                // Never in this stub, so values reach the row only through WriteToSource. In
                // DevExpress the standard Binding keeps its update mode and writes back on that
                // schedule.
                b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                hooked[b] = bm;
                bm.PositionChanged += SourceChanged;
                bm.CurrentChanged += SourceChanged;
                var cm = bm as CurrencyManager;
                var bl = cm == null ? null : cm.List as IBindingList;
                if (bl != null) bl.ListChanged += SourceListChanged;
                var dv = bl as System.Data.DataView;
                if (dv != null && dv.Table != null) dv.Table.ColumnChanged += SourceColumnChanged;
            }
            bindingsHooked = true;
            PushFromSource();
        }

        void UnhookBindings()
        {
            foreach (var kv in hooked)
            {
                kv.Value.PositionChanged -= SourceChanged;
                kv.Value.CurrentChanged -= SourceChanged;
                var cm = kv.Value as CurrencyManager;
                var bl = cm == null ? null : cm.List as IBindingList;
                if (bl != null) bl.ListChanged -= SourceListChanged;
                var dv = bl as System.Data.DataView;
                if (dv != null && dv.Table != null) dv.Table.ColumnChanged -= SourceColumnChanged;
            }
            hooked.Clear();
            bindingsHooked = false;
        }

        void SourceChanged(object sender, EventArgs e) { PushFromSource(); }
        void SourceColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e) { PushFromSource(); }
        void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) return;
            PushFromSource();
        }

        static PropertyDescriptor SourceProperty(Binding b, BindingManagerBase bm, out object current)
        {
            current = null;
            if (bm == null || bm.Count == 0 || bm.Position < 0) return null;
            try { current = bm.Current; } catch (Exception) { return null; }
            if (current == null) return null;
            return TypeDescriptor.GetProperties(current).Find(b.BindingMemberInfo.BindingField, true);
        }

        object ControlValue(Binding b) { return b.PropertyName == "Text" ? Text : b.PropertyName == "Tag" ? Tag : EditValue; }

        void PushFromSource()
        {
            if (pushing || IsDisposed) return;
            foreach (var kv in new List<KeyValuePair<Binding, BindingManagerBase>>(hooked))
            {
                object cur;
                var pd = SourceProperty(kv.Key, kv.Value, out cur);
                object v = null;
                // No current row (the list is empty): the editor is emptied, as Binding does on .NET.
                if (pd == null && kv.Value.Count > 0 && kv.Value.Position >= 0) continue;
                if (pd != null) try { v = pd.GetValue(cur); } catch (Exception) { continue; }
                if (LooseEquals(v, ControlValue(kv.Key))) continue;
                pushing = true;
                try
                {
                    if (kv.Key.PropertyName == "Text") Text = v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
                    else if (kv.Key.PropertyName == "Tag") Tag = v;
                    else EditValue = v;
                }
                finally { pushing = false; }
            }
        }

        // Writes the editor's value (or its Tag) into the bound field; false when it cannot be converted to the field's type.
        protected bool WriteToSource(bool tag = false)
        {
            if (pushing) return true;
            if (!bindingsHooked) { if (DataBindings.Count == 0) return true; HookBindings(); }
            bool ok = true;
            foreach (var kv in new List<KeyValuePair<Binding, BindingManagerBase>>(hooked))
            {
                object cur;
                var pd = SourceProperty(kv.Key, kv.Value, out cur);
                if (pd == null || pd.IsReadOnly || (kv.Key.PropertyName == "Tag") != tag) continue;
                var val = ControlValue(kv.Key);
                try
                {
                    if (LooseEquals(pd.GetValue(cur), val)) continue;
                    object conv;
                    if (!TryConvert(val, pd.PropertyType, out conv)) { ok = false; continue; }
                    pushing = true;
                    pd.SetValue(cur, conv);
                }
                catch (Exception) { ok = false; }
                finally { pushing = false; }
            }
            return ok;
        }

        static bool IsEmpty(object v) { return v == null || v is DBNull || (v is string && ((string)v).Trim().Length == 0); }

        internal static bool LooseEquals(object a, object b)
        {
            if (IsEmpty(a) && IsEmpty(b)) return true;
            if (IsEmpty(a) || IsEmpty(b)) return false;
            if (a.Equals(b)) return true;
            if (a is bool || b is bool) return ToBool(a) == ToBool(b);
            if (a is DateTime || b is DateTime)
            {
                DateTime x, y;
                return Repository.RepositoryItemDateEdit.TryGetDate(a, out x) && Repository.RepositoryItemDateEdit.TryGetDate(b, out y) && x == y;
            }
            decimal da, db;
            if (TryDec(a, out da) && TryDec(b, out db)) return da == db && !(a is string && b is string);
            return string.Equals(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.Ordinal);
        }

        static bool? ToBool(object v) { try { return Repository.RepositoryItemCheckEdit.IsChecked(v); } catch (Exception) { return null; } }

        static bool TryDec(object v, out decimal d)
        {
            d = 0;
            if (v is string) return decimal.TryParse((string)v, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
            if (v is IConvertible && !(v is DateTime) && !(v is bool)) { try { d = Convert.ToDecimal(v, CultureInfo.CurrentCulture); return true; } catch (Exception) { } }
            return false;
        }

        static bool TryConvert(object v, Type t, out object result)
        {
            result = DBNull.Value;
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (v == null || v is DBNull) return true;
            if (u == typeof(string)) { result = Convert.ToString(v, CultureInfo.CurrentCulture); return true; }
            if (v is string && ((string)v).Trim().Length == 0) return true;
            if (u.IsInstanceOfType(v)) { result = v; return true; }
            try
            {
                if (u == typeof(bool)) { result = Repository.RepositoryItemCheckEdit.IsChecked(v); return true; }
                if (u == typeof(DateTime)) { DateTime dt; if (!Repository.RepositoryItemDateEdit.TryGetDate(v, out dt)) return false; result = dt; return true; }
                if (u == typeof(Guid)) { result = new Guid(v.ToString()); return true; }
                if (v is string && u.IsPrimitive || u == typeof(decimal))
                {
                    decimal d;
                    if (!TryDec(v, out d)) return false;
                    result = Convert.ChangeType(d, u, CultureInfo.CurrentCulture);
                    return true;
                }
                result = Convert.ChangeType(v, u, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception) { return false; }
        }

        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); if (DataBindings.Count > 0) HookBindings(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); PerformLayout(); if (DataBindings.Count > 0 && !bindingsHooked) HookBindings(); }
    }
}
