/*
 * Generates, as strings, the text of three Windows scripts that set up or tear down local
 * networking for an offline server. One batch script removes a URL reservation and two firewall
 * rules. A batch installer adds a port proxy, a hosts entry, the URL reservation and the firewall
 * rules. A PowerShell script only adds the hosts entry. Values are read from Program.RnadSetting
 * when each method is called; no method writes or runs a script, so the caller must save it and
 * run it elevated.
 */
using BrariTia.Model;
using System;

namespace BrariTia.myClass
{
    /// <summary>
    /// Holds no state; every call rebuilds its script from the current settings.
    /// </summary>
    internal class BatFiles
    {
        /// <summary>
        /// Undoes the port part of comprehensiveInstallation and leaves the port proxy and hosts
        /// entry in place. The firewall rule names it deletes must match the installer's names
        /// character for character, or the deletes find nothing.
        /// </summary>
        public string removePortConfiguration()
        {
            // In this verbatim interpolated string a doubled quote becomes one quote in the
            // script. PORT falls back to 60124 when local_server_offline_port is null or empty; a
            // setting of 8080 gives set PORT=8080. Each netsh result is only reported through
            // errorlevel, and the script moves on either way.
            return $@"set PORT={(string.IsNullOrEmpty(Program.RnadSetting.local_server_offline_port) ? "60124" : Program.RnadSetting.local_server_offline_port)}
echo Removing port configuration for port %PORT%...

REM Remove URL ACL
echo Removing URL ACL...
netsh http delete urlacl url=http://+:%PORT%/
if %errorlevel% equ 0 (
    echo ✓ URL ACL removed successfully
) else (
    echo ⚠ Warning: URL ACL may not exist or failed to remove
)

REM Remove firewall rules
echo Removing firewall rules...
netsh advfirewall firewall delete rule name=""Galvolin Offline Server Port %PORT%""
if %errorlevel% equ 0 (
    echo ✓ Inbound firewall rule removed successfully
) else (
    echo ⚠ Warning: Inbound firewall rule may not exist
)

netsh advfirewall firewall delete rule name=""Galvolin Offline Server Port %PORT% Out""
if %errorlevel% equ 0 (
    echo ✓ Outbound firewall rule removed successfully
) else (
    echo ⚠ Warning: Outbound firewall rule may not exist
)

echo Port configuration removal completed!";
        }

        /// <summary>
        /// Builds the full setup script, which exits with code 1 only when the administrator check
        /// fails and otherwise ends with code 0, even if a step reports failure.
        /// </summary>
        public string comprehensiveInstallation()
        {
            return $@"@echo off
setlocal enabledelayedexpansion
set HOST_ENTRY={$"127.65.43.65 local_{Program.RnadSetting.domain}"}
set HOSTS_FILE=%SYSTEMROOT%\\System32\\drivers\\etc\\hosts
set PORT={(string.IsNullOrEmpty(Program.RnadSetting.local_server_offline_port) ? "60124" : Program.RnadSetting.local_server_offline_port)}

echo ========================================
echo Galvolin Comprehensive Installation Script
echo ========================================
echo.

REM Check if running as administrator
net session >nul 2>&1
if %errorlevel% neq 0 (
    echo ✗ This script must be run as Administrator
    echo Please right-click and select ""Run as administrator""
    echo.
    echo Press any key to continue...
    pause >nul
    exit /b 1
) else (
    echo ✓ Running with Administrator privileges
    echo.
)

REM Step 1: Delete existing netsh interface
echo [1/5] Cleaning up existing netsh interface...
netsh interface portproxy delete v4tov4 listenport=80 listenaddress=127.65.43.65
if %errorlevel% equ 0 (
    echo ✓ Existing interface removed
) else (
    echo ⚠ No existing interface found or already removed
)

REM Step 2: Create new netsh interface
echo [2/5] Creating netsh interface...
netsh interface portproxy add v4tov4 listenport=80 listenaddress=127.65.43.65 connectport=60019 connectaddress=127.0.0.1
if %errorlevel% equ 0 (
    echo ✓ Netsh interface created successfully
) else (
    echo ✗ Failed to create netsh interface
)

REM Step 3: Add hosts entry using the working method
echo [3/5] Adding hosts entry...
echo Current hosts file content:
type %HOSTS_FILE%
echo.

REM Use the exact same method that works in echohost.bat
set LINE=%HOST_ENTRY%
set FILE=%HOSTS_FILE%

findstr /i /c:""%LINE%"" ""%FILE%"" >nul
if %errorlevel% equ 0 (
    echo ✓ Hosts entry already exists
) else (
    echo Adding hosts entry...
    echo: >> ""%FILE%""
    echo %LINE% >> ""%FILE%""
    
    REM Verify the entry was added
    echo Verifying hosts entry...
    findstr /i /c:""%LINE%"" ""%FILE%"" >nul
    if %errorlevel% equ 0 (
        echo ✓ Hosts entry added successfully
        echo Updated hosts file content:
        type ""%FILE%""
    ) else (
        echo ✗ Failed to add hosts entry
        echo Current hosts file content:
        type ""%FILE%""
    )
)

REM Step 4: Configure port and firewall
echo [4/5] Configuring port and firewall rules...
echo Adding URL ACL for port %PORT%...
netsh http add urlacl url=http://+:%PORT%/ user=EVERYONE
if %errorlevel% equ 0 (
    echo ✓ URL ACL added successfully
) else (
    echo ⚠ URL ACL may already exist or failed to add
)

echo Opening firewall for port %PORT%...
netsh advfirewall firewall add rule name=""Galvolin Offline Server Port %PORT%"" dir=in action=allow protocol=TCP localport=%PORT%
if %errorlevel% equ 0 (
    echo ✓ Inbound firewall rule added
) else (
    echo ⚠ Inbound firewall rule may already exist
)

netsh advfirewall firewall add rule name=""Galvolin Offline Server Port %PORT% Out"" dir=out action=allow protocol=TCP localport=%PORT%
if %errorlevel% equ 0 (
    echo ✓ Outbound firewall rule added
) else (
    echo ⚠ Outbound firewall rule may already exist
)

REM Final verification
echo [5/5] Final verification...
echo.
echo ========================================
echo Final hosts file verification:
echo ========================================
echo Current hosts file content:
type ""%HOSTS_FILE%""
echo ========================================

echo.
echo Searching for hosts entry: %HOST_ENTRY%
findstr /i /c:""%HOST_ENTRY%"" ""%HOSTS_FILE%"" >nul
if %errorlevel% equ 0 (
    echo ✓ Hosts entry verification: SUCCESS
    echo Found entry in hosts file
) else (
    echo ✗ Hosts entry verification: FAILED
    echo Entry not found in hosts file
)

echo.
echo ========================================
echo ✓ INSTALLATION COMPLETED
echo ========================================
echo.
echo Press any key to continue...
pause >nul
exit /b 0";
        }

        /// <summary>
        /// Produces a PowerShell alternative that only adds the hosts entry; it does not touch the
        /// port proxy, URL reservation or firewall.
        /// </summary>
        public string createPowerShellHostsFallback()
        {
            // Doubled braces and quotes become single ones in the output, so the script's blocks
            // are not read as interpolation. HostEntry and HostsFile are parameters a caller can
            // override. -contains compares whole lines, case-insensitively, and exits 0 when the
            // entry exists. @() forces an array, so with a one-line hosts file + appends a line
            // instead of joining text. The file is rewritten as ASCII and re-read after two
            // seconds to confirm; exit code 1 marks any failure.
            return $@"# Simple PowerShell script to add hosts entry
# This script requires administrator privileges

param(
    [string]$HostEntry = ""{$"127.65.43.65 local_{Program.RnadSetting.domain}"}"",
    [string]$HostsFile = ""$env:SystemRoot\System32\drivers\etc\hosts""
)

Write-Host ""========================================"" -ForegroundColor Cyan
Write-Host ""Galvolin Simple PowerShell Script"" -ForegroundColor Cyan
Write-Host ""========================================"" -ForegroundColor Cyan
Write-Host

Write-Host ""Hosts file path: $HostsFile"" -ForegroundColor Yellow
Write-Host ""Host entry to add: $HostEntry"" -ForegroundColor Yellow
Write-Host

try {{
    # Check if hosts file exists
    if (-not (Test-Path $HostsFile)) {{
        Write-Host ""✗ Hosts file not found: $HostsFile"" -ForegroundColor Red
        exit 1
    }}
    
    # Check if hosts entry already exists
    Write-Host ""Checking if hosts entry already exists..."" -ForegroundColor Yellow
    $existingContent = Get-Content $HostsFile -ErrorAction Stop
    Write-Host ""Current hosts file content:"" -ForegroundColor Gray
    $existingContent | ForEach-Object {{ Write-Host ""  $_"" -ForegroundColor Gray }}
    
    if ($existingContent -contains $HostEntry) {{
        Write-Host ""✓ Hosts entry already exists"" -ForegroundColor Green
        exit 0
    }}

    Write-Host ""Adding hosts entry using simple method..."" -ForegroundColor Yellow
    
    # Simple method: Read, Add, Write
    try {{
        Write-Host ""Step 1: Reading current content..."" -ForegroundColor Gray
        $currentContent = @(Get-Content $HostsFile -ErrorAction Stop)
        Write-Host ""Current content has $($currentContent.Count) lines"" -ForegroundColor Gray
        
        Write-Host ""Step 2: Adding new entry..."" -ForegroundColor Gray
        $newContent = $currentContent + $HostEntry
        Write-Host ""New content will have $($newContent.Count) lines"" -ForegroundColor Gray
        
        Write-Host ""Step 3: Writing new content..."" -ForegroundColor Gray
        $newContent | Out-File -FilePath $HostsFile -Encoding ASCII -ErrorAction Stop
        Write-Host ""✓ Content written successfully"" -ForegroundColor Green
        
    }}
    catch {{
        Write-Host ""✗ Simple method failed: $($_.Exception.Message)"" -ForegroundColor Red
        exit 1
    }}
    
    # Verify
    Write-Host ""Verifying if hosts entry was added..."" -ForegroundColor Yellow
    Start-Sleep -Seconds 2
    
    $finalContent = Get-Content $HostsFile -ErrorAction Stop
    Write-Host ""Final hosts file content:"" -ForegroundColor Gray
    $finalContent | ForEach-Object {{ Write-Host ""  $_"" -ForegroundColor Gray }}
    
    if ($finalContent -contains $HostEntry) {{
        Write-Host ""✓ Hosts entry added successfully!"" -ForegroundColor Green
        exit 0
    }} else {{
        Write-Host ""✗ Hosts entry not found after writing"" -ForegroundColor Red
        exit 1
    }}
}}
catch {{
    Write-Host ""✗ Error: $($_.Exception.Message)"" -ForegroundColor Red
    exit 1
}}";
        }
    }
}
