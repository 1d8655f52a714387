/*
 * Declares sync and async reading and saving of Settings, plus separate reads of the app window's
 * size, position and maximized state, which SaveSizeAndPosition stores together in one call.
 */
using System.Drawing;
using VelteVik.Infrastructure.Enums;
using VelteVik.Infrastructure.Model;

namespace VelteVik.Infrastructure.Interfaces
{
    public interface ISettingsProvider
    {
        bool ReadAppWindowMaximized();
        Point ReadAppWindowPosition(); //Note: Position can be negative
        Size ReadAppWindowSize();
        Settings ReadSettings();
        Task<Settings> ReadSettingsAsync();
        void SaveSettings(Settings settings);
        Task SaveSettingsAsync(Settings settings);
        void SaveSizeAndPosition(Size size, Point position, bool maximized);
    }
}
