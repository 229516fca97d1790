using System;
using System.Windows.Forms;

namespace Framework.Controls
{
    /// <summary>
    /// A screen that the main window shows in its Frame. The main window's menus and toolbar reach
    /// the screen through the public calls, which the screen answers in its overrides.
    /// </summary>
    public class CommonForm : Form
    {
        private bool _dirtyForm;

        /// <summary>
        /// True while the screen holds changes that are not saved.
        /// </summary>
        protected bool DirtyForm
        {
            get { return _dirtyForm; }
            set { _dirtyForm = value; }
        }

        public void Copy()
        {
            OnCopy();
        }

        public void Cut()
        {
            OnCut();
        }

        public void Paste()
        {
            OnPaste();
        }

        public bool IsDirty()
        {
            return OnIsDirty();
        }

        public bool Save()
        {
            return OnSave();
        }

        public void CloseForm()
        {
            OnClose();
        }

        protected virtual void OnCopy()
        {
        }

        protected virtual void OnCut()
        {
        }

        protected virtual void OnPaste()
        {
        }

        protected virtual bool OnIsDirty()
        {
            return _dirtyForm;
        }

        protected virtual bool OnSave()
        {
            return true;
        }

        protected virtual void OnClose()
        {
            Close();
        }
    }

    /// <summary>
    /// The panel of the main window that shows one CommonForm at a time, filling it.
    /// </summary>
    public class Frame : Panel
    {
        private CommonForm _form;

        public Frame()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The screen shown now, or null.
        /// </summary>
        public CommonForm Form
        {
            get { return _form; }
        }

        /// <summary>
        /// Closes the screen shown now and shows the given one in its place.
        /// </summary>
        public void ShowForm(CommonForm form)
        {
            if (_form != null)
            {
                _form.CloseForm();
                Controls.Remove(_form);
            }

            _form = form;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            form.Show();
        }
    }
}
