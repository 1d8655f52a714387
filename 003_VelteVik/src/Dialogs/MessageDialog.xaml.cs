/*
 * Shows a titled message through IMessageService, hosted by the XamlRoot of the element given at
 * construction unless a caller passes its own root; each call fills in title and text, then awaits
 * ShowAsync.
 */
using System;
using Microsoft.UI.Xaml;
using VelteVik.Infrastructure.Interfaces;
using System.Threading.Tasks;

namespace VelteVik.Dialogs;

public sealed partial class MessageDialog : IMessageService
{
    private readonly UIElement m_UIElement;

    public MessageDialog(UIElement uiElement)
    {
        m_UIElement = uiElement;
        this.InitializeComponent();
    }

    public async Task ShowMessage(string title, string message)
    {
        // The root is read at every call rather than in the constructor.
        XamlRoot = m_UIElement.XamlRoot;
        Title = title;
        Message.Text = message;

        await ShowAsync();
    }

    public async Task ShowMessage(object root, string title, string message)
    {
        // Any root that is not a XamlRoot makes this cast throw.
        XamlRoot = (Microsoft.UI.Xaml.XamlRoot)root;
        Title = title;
        Message.Text = message;

        await ShowAsync();
    }
}
