#!/bin/sh
# Help-viewer stand-in for MONO_HELP_VIEWER: Help.ShowHelp runs it with the help file's path,
# and it prints that path instead of opening a browser.
echo "HELP $*"
