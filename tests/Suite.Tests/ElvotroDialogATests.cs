/*
 * Tests the category dialogs of the notes program by creating each one by type name from the
 * loaded program, setting its properties by reflection and clicking its own buttons. New builds a
 * dialog. Modes supplies a five-row category table whose GUIDPARENT and GUIDMINE links form a
 * tree. All, Find, Btn and Select locate controls by walking the control tree depth-first. Each
 * test then checks the dialog's output properties or DialogResult. Dispose runs after every test,
 * so tips that a refused click starts do not outlive it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Suite.Tests
{
    /// <summary>
    /// Rules of the category dialogs the tree jobs rest on (move, sort, add/edit, the category picker),
    /// driven through their own controls. The dialogs come from the notes program's copy that ElvotroTests loads.
    /// </summary>
    public class ElvotroDialogATests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        /// <summary>
        /// GUIDMINE of the root row and GUIDPARENT of both top categories; Frm_ModeMove gets it as
        /// the current parent of "a".
        /// </summary>
        const string Root = "RootNode0000Author0000IsExampleUser";

        /// <summary>A dialog of the notes program with the given properties set.</summary>
        internal static dynamic New(string type, object props = null)
        {
            // The ELVOTRO prefix is added here, so callers pass the bare class name; a name the
            // program lacks leaves GetType null and CreateInstance throws.
            object o = Activator.CreateInstance(ElvotroTests.TempProgram.SharedExe.GetType("ELVOTRO." + type));
            // Each public property of the anonymous props object is copied onto the dialog's
            // property of the same name, so it must exist there; with props null the empty array
            // makes the loop do nothing.
            foreach (var p in props?.GetType().GetProperties() ?? new System.Reflection.PropertyInfo[0])
                o.GetType().GetProperty(p.Name).SetValue(o, p.GetValue(props));
            return o;
        }

        /// <summary>The refusals show tips that animate through this thread: let them close.</summary>
        public void Dispose() => DrareTecTests.DrainTips();

        /// <summary>The MODE table as pLoadMode reads it: root row, two categories, a child and a grandchild.</summary>
        static DataTable Modes()
        {
            var dt = new DataTable();
            // Seven untyped columns, which DataTable creates as string columns, so every cell,
            // AUTO included, is text.
            foreach (var c in new[] { "GUID", "AUTO", "GUIDPARENT", "GUIDMINE", "NAME", "COLOR", "NOTE" }) dt.Columns.Add(c);
            // The root row's own parent is the literal "ROOT", and its colour Blue is given only
            // to show that the tree does not apply it.
            dt.Rows.Add("1", "1", "ROOT", Root, "全部", "Blue", "");
            dt.Rows.Add("2", "2", Root, "a", "工作", "Red", "work");
            // a → a1 → a11 gives "a" both a child and a grandchild, which the move test uses to
            // check that descendants at any depth are refused.
            dt.Rows.Add("3", "3", "a", "a1", "项目", "", "");
            dt.Rows.Add("4", "4", "a1", "a11", "子项", "", "");
            dt.Rows.Add("5", "5", Root, "b", "生活", "", "");
            return dt;
        }

        /// <summary>
        /// Yields each control before its children, so First returns the earliest match in that
        /// depth-first order.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        static T Find<T>(Control c) where T : Control => All(c).OfType<T>().First();
        static Button Btn(Control c, string text) => All(c).OfType<Button>().First(b => b.Text == text);
        /// <summary>
        /// Nodes.Find with searchAllChildren true matches the node's Name key at any depth; an
        /// unknown guid leaves the array empty and [0] throws.
        /// </summary>
        static void Select(Control c, string guid) { var tv = Find<TreeView>(c); tv.SelectedNode = tv.Nodes.Find(guid, true)[0]; }

        [Fact]
        public void ModeTree_ColoursOnlyChildren_AndReportsROOTAsTheParentOfATopCategory()
        {
            using (var f = new Form())
            {
                Control lc = New("LC_ModeTree", new { L_DtMode = Modes() });
                dynamic d = lc;
                var closed = new List<object>();
                // Collects the obj value of each L_Close event's args, in order, so the test can
                // see which buttons closed with which result.
                EventHandler h = (s, e) => closed.Add(((dynamic)e).obj);
                var ev = lc.GetType().GetEvent("L_Close");
                // The lambda is rebuilt as the event's own delegate type, because AddEventHandler
                // needs a handler of exactly that type.
                ev.AddEventHandler(lc, Delegate.CreateDelegate(ev.EventHandlerType, h.Target, h.Method));
                f.Controls.Add(lc);
                f.Show();
                var tv = Find<TreeView>(lc);
                // Only categories take their COLOR: the root keeps its default colour even though
                // its row says Blue, while "a" shows Red.
                Assert.NotEqual(Color.Blue.ToArgb(), tv.Nodes[0].ForeColor.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), tv.Nodes[0].Nodes["a"].ForeColor.ToArgb());

                tv.SelectedNode = tv.Nodes[0].Nodes["a"].Nodes["a1"];
                Btn(lc, "确定").PerformClick();
                // For a1 the parent is "a" and the name comes from the NAME column of a1's row.
                Assert.Equal(new[] { "a1", "a", "项目" }, new string[] { d.L_SelectGuid, d.L_ParentGuid, d.L_SelectName });
                tv.SelectedNode = tv.Nodes[0];
                Btn(lc, "确定").PerformClick();
                // Selecting the root row reports its GUIDPARENT unchanged, "ROOT".
                Assert.Equal("ROOT", (string)d.L_ParentGuid);
                Btn(lc, "取消").PerformClick();
                // Two confirmations report true and the cancel reports false, in click order.
                Assert.Equal(new object[] { true, true, false }, closed);
            }
        }

        [Fact]
        public void ModeMove_RefusesItselfItsDescendantsAndItsParent()
        {
            using (Form f = New("Frm_ModeMove", new { L_DtMode = Modes(), L_MoveGuid = "a", L_MoveParentGuid = Root }))
            {
                dynamic d = f;
                f.Show();
                Assert.Equal(Root, Find<TreeView>(f).SelectedNode.Name);   // opens on the current parent
                // In turn the node itself, its grandchild a11 and its current parent; each click
                // must leave the dialog open and L_SelectGuid unset.
                foreach (var guid in new[] { "a", "a11", Root })
                {
                    Select(f, guid);
                    Btn(f, "确定").PerformClick();
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    Assert.Null(d.L_SelectGuid);
                }
                // "b" is neither "a" nor below it nor its parent, so the move is accepted.
                Select(f, "b");
                Btn(f, "确定").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("b", (string)d.L_SelectGuid);
            }
        }

        [Fact]
        public void ModeSort_ReturnsTheGuidsInTheNewOrder()
        {
            using (Form f = New("Frm_ModeSort", new { L_dicNameGuid = new Dictionary<string, string> { { "工作", "a" }, { "生活", "b" }, { "学习", "c" } } }))
            {
                f.Show();
                // Index 2 is expected to hold 学习 (guid "c"). Its moves are 2→1, 1→0, and then a
                // third press at index 0, which changes nothing.
                Find<ListBox>(f).SelectedIndex = 2;
                for (int i = 0; i < 3; i++) Btn(f, "上移").PerformClick();   // the third: already first, stays
                Btn(f, "确定").PerformClick();
                Assert.Equal(new[] { "c", "a", "b" }, (IEnumerable<string>)((dynamic)f).L_Guids);
            }
        }

        [Fact]
        public void ModeLevelAdd_ForACategory_KeepsTheNoteAndRefusesASiblingsName()
        {
            using (Form f = New("Frm_ModeLevelAdd", new { L_bIsMode = true, L_sName = "工作", L_sColor = "Red", L_sNote = "work", L_lsAllNames = new List<string> { "生活" } }))
            {
                dynamic d = f;
                f.Show();
                var boxes = All(f).OfType<TextBox>().ToList();
                // Sorted by length, the name 工作 (two characters) comes before the note "work"
                // (four), so both boxes are filled from the properties.
                Assert.Equal(new[] { "工作", "work" }, boxes.Select(b => b.Text).OrderBy(s => s.Length));
                TextBox name = boxes.First(b => b.Text == "工作");
                // 生活 is in L_lsAllNames, the names of the siblings, so this rename must be
                // refused.
                name.Text = "生活";
                Btn(f, "确定").PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);
                name.Text = "工作2";
                Btn(f, "确定").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // Only the name changed; the colour and note come back as they were passed in.
                Assert.Equal(new[] { "工作2", "Red", "work" }, new string[] { d.L_sName, d.L_sColor, d.L_sNote });
            }
        }
    }
}
