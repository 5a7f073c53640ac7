/*
 * Contract for a module: a name, a description, and setup hooks for menu, toolbar, options and
 * windows.
 */
namespace Gartetix.GartetixX.Types
{
    public interface IGartetixModule
    {
        string ModuleName { get; }

        string Description { get; }

        void InitializeMainMenu();

        void InitializeToolbar();

        void InitializeOptions();

        void InitializeWindowManager();
    }
}
