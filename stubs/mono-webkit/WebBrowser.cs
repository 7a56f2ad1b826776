// Stand-in for the browser engine that Mono's WebBrowser loads from the assembly mono-webkit when
// MONO_BROWSER_ENGINE=webkit. It draws nothing and runs no script: navigating or reloading only
// reports the page as loaded, so that WebBrowser.Document is set, and the document answers every
// call, InvokeScript included, with nothing.
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        IDocument document = null;
        string url = null;

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;

        public IDocument Document
        {
            get { return this.document; }
        }

        public bool Initialized
        {
            get { return true; }
        }

        public INavigation Navigation
        {
            get { return this; }
        }

        public bool Offline { get; set; }

        public IWindow Window
        {
            get { return null; }
        }

        public bool CanGoBack
        {
            get { return false; }
        }

        public bool CanGoForward
        {
            get { return false; }
        }

        public int HistoryCount
        {
            get { return 0; }
        }

        /// <summary>
        /// No view is created in the given window handle, and true is returned at once; a real
        /// engine embeds its rendering widget there.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            return true;
        }

        /// <summary>
        /// Reports the page as started, committed and finished, with a well-formed URI of it.
        /// </summary>
        public void Go(string url)
        {
            this.url = url;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                uri = new Uri("file:///" + url.Replace('\\', '/').TrimStart('/'));
            this.document = (IDocument)new NullDocument().GetTransparentProxy();
            if (this.LoadStarted != null)
                this.LoadStarted(this, new LoadStartedEventArgs(uri.AbsoluteUri, ""));
            if (this.LoadCommited != null)
                this.LoadCommited(this, new LoadCommitedEventArgs(uri.AbsoluteUri));
            if (this.LoadFinished != null)
                this.LoadFinished(this, new LoadFinishedEventArgs(uri.AbsoluteUri));
        }

        public void Go(string url, LoadFlags flags)
        {
            this.Go(url);
        }

        public void Go(int index)
        {
        }

        public void Go(int index, bool relative)
        {
        }

        /// <summary>
        /// No history is kept, so Back and Forward return false and Go by index does nothing,
        /// whereas a real engine moves through the pages it has visited.
        /// </summary>
        public bool Back()
        {
            return false;
        }

        public bool Forward()
        {
            return false;
        }

        public void Home()
        {
        }

        /// <summary>
        /// WebBrowser.Refresh drops its document and reloads the page, which is loaded again.
        /// </summary>
        public void Reload()
        {
            if (this.url != null)
                this.Go(this.url);
        }

        public void Reload(ReloadOption option)
        {
            this.Reload();
        }

        public void Stop()
        {
        }

        public void Activate()
        {
        }

        public void Deactivate()
        {
        }

        public void ExecuteScript(string script)
        {
        }

        public void FocusIn(FocusOption focus)
        {
        }

        public void FocusOut()
        {
        }

        public void Render(byte[] data)
        {
        }

        public void Render(string html)
        {
        }

        public void Render(string html, string uri, string contentType)
        {
        }

        public void Resize(int width, int height)
        {
        }

        public void Shutdown()
        {
        }

        /// <summary>
        /// A document that answers every member with null, false or 0.
        /// </summary>
        class NullDocument : RealProxy
        {
            public NullDocument() : base(typeof(IDocument))
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object result = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
