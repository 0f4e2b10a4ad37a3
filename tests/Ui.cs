using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine;
using TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI;
using Xunit;

// The forms share one display and one list of open forms: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MailStoreFinder.Tests
{
    /// <summary>
    /// Runs the forms on a UI thread of their own and answers their modal dialogs as a user would.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> s_objWork = new BlockingCollection<Action>();

        /// <summary>
        /// One UI thread serves every test: Mono posts the completion of background work to the
        /// thread that first used the forms.
        /// </summary>
        static Ui()
        {
            Thread objThread = new Thread(() =>
            {
                foreach (Action objWork in s_objWork.GetConsumingEnumerable())
                {
                    objWork();
                }
            });
            // A foreground thread, as the program's UI thread is: FrmMain tells its own thread from
            // the background workers by that.
            objThread.IsBackground = false;
            objThread.SetApartmentState(ApartmentState.STA);
            objThread.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread and rethrows its failure.
        /// </summary>
        internal static void Run(Action body)
        {
            Exception objError = null;
            using (ManualResetEventSlim objDone = new ManualResetEventSlim())
            {
                s_objWork.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        objError = ex;
                    }
                    objDone.Set();
                });
                objDone.Wait();
            }
            if (objError != null)
            {
                throw new Exception("UI thread failed", objError);
            }
        }

        /// <summary>
        /// A shown FrmMain, made as Program makes it, whose grid holds the given results, added as
        /// the search adds them.
        /// </summary>
        internal static FrmMain MainForm(params FileFoundEventArgs[] p_objResults)
        {
            ConfigurationManager.ReadConfigFile();
            FrmMain objForm = new FrmMain();
            objForm.Show();
            foreach (FileFoundEventArgs objResult in p_objResults)
            {
                Call(objForm, "m_objFileFinder_FileFound", null, objResult);
            }
            return objForm;
        }

        /// <summary>
        /// Answers each modal dialog that opens on this thread, from a timer, while the result is in
        /// use; the texts of the message boxes are collected in Alerts.
        /// </summary>
        internal sealed class Answerer : IDisposable
        {
            internal readonly List<string> Alerts = new List<string>();
            private readonly HashSet<Form> m_objSeen = new HashSet<Form>();
            private readonly System.Windows.Forms.Timer m_objTimer = new System.Windows.Forms.Timer();

            internal Answerer(Action<Form, string> answer)
            {
                m_objTimer.Interval = 200;
                m_objTimer.Tick += (s, e) =>
                {
                    foreach (Form objForm in new ArrayList(Application.OpenForms))
                    {
                        if (!objForm.Modal || !objForm.Visible)
                        {
                            continue;
                        }
                        // A dialog is answered again at each tick until it closes: a click on one
                        // that another dialog covers does nothing.
                        string strText = AlertText(objForm);
                        if (strText != null && m_objSeen.Add(objForm))
                        {
                            Alerts.Add(strText);
                        }
                        try
                        {
                            answer(objForm, strText);
                        }
                        catch (Exception ex)
                        {
                            // A dialog the test cannot answer is closed, so the test fails instead
                            // of waiting for it.
                            Alerts.Add("not answered: " + ex.Message);
                            objForm.Close();
                        }
                    }
                };
                m_objTimer.Start();
            }

            public void Dispose()
            {
                m_objTimer.Stop();
                m_objTimer.Dispose();
            }
        }

        /// <summary>
        /// The text of a message box, or null for another form.
        /// </summary>
        internal static string AlertText(Form p_objForm)
        {
            return p_objForm.GetType().Name == "MessageBoxForm" ? Field<string>(p_objForm, "msgbox_text") : null;
        }

        /// <summary>
        /// Clicks the button with the given text on the form or any control inside it.
        /// </summary>
        internal static void Click(Control p_objParent, string p_strText)
        {
            Find<Button>(p_objParent, b => b.Text.Replace("&", "") == p_strText).PerformClick();
        }

        internal static T Find<T>(Control p_objParent, Func<T, bool> p_objMatch) where T : Control
        {
            foreach (Control objChild in p_objParent.Controls)
            {
                T objFound = objChild as T;
                if (objFound != null && p_objMatch(objFound))
                {
                    return objFound;
                }
                objFound = Find<T>(objChild, p_objMatch);
                if (objFound != null)
                {
                    return objFound;
                }
            }
            return null;
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails after the timeout.
        /// </summary>
        internal static void WaitFor(Func<bool> p_objCondition, int p_intSeconds = 60)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(p_intSeconds);
            while (!p_objCondition())
            {
                if (DateTime.Now > dtEnd)
                {
                    throw new TimeoutException("condition not met in " + p_intSeconds + " s");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Reads a private field, declared by the owner's class or a base class.
        /// </summary>
        internal static T Field<T>(object p_objOwner, string p_strName)
        {
            for (Type objType = p_objOwner.GetType(); ; objType = objType.BaseType)
            {
                FieldInfo objField = objType.GetField(p_strName, BindingFlags.NonPublic | BindingFlags.Instance);
                if (objField != null)
                {
                    return (T)objField.GetValue(p_objOwner);
                }
            }
        }

        /// <summary>
        /// Calls a private method.
        /// </summary>
        internal static object Call(object p_objOwner, string p_strName, params object[] p_objArgs)
        {
            return p_objOwner.GetType().GetMethod(p_strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_objOwner, p_objArgs);
        }
    }
}
